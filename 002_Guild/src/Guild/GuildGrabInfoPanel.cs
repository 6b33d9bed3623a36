/*
 * Heads-up panel for the guild grab activity. A left bar lists maps with their online counts, and
 * a right bar shows the selected map's point owners, top guilds and own scores; the panel also has
 * a countdown label and four broadcast buttons. Server data comes in through the Notify methods,
 * which only forward to the display methods. Selecting a map sends a query for it, and a timer
 * re-sends it every five seconds while activity 13 is open. Awake wires the UI, timers and the
 * guild level signal, and OnPreDestroy undoes all three.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Locale;
using Database;
using Common;
using Network;
using Network.Messages;
namespace Guild
{
    public class GuildGrabInfoPanel : UIScene
    {
        #region Feilds

        /// <summary>
        /// Scroll container of map rows; its child named "0" is the row template, which is also
        /// reused as the first row.
        /// </summary>
        private Transform m_list;
        /// <summary>
        /// Row template, hidden in Awake; DisplayAllInfoList clones it for rows 1 and up.
        /// </summary>
        private Transform m_node;
        /// <summary>
        /// Row highlighted in the left list; the data in its UICustomDataHolder gives the selected
        /// map id.
        /// </summary>
        private GameObject m_curSelected;

        private Transform m_allInfoBar;
        private Transform m_allInfoButton;
        private Transform m_curInfoBar;
        private Transform m_curInfoButton;
        /// <summary>
        /// Owner labels for grab points A to C, filled by point index 1 to 3.
        /// </summary>
        private UILabel[] m_grabName = new UILabel[3];
        /// <summary>
        /// Top guild name labels in rank order; the score labels in m_guildPointName are their
        /// Value children.
        /// </summary>
        private UILabel[] m_guildName = new UILabel[3];
        private UILabel[] m_guildPointName = new UILabel[3];
        private UILabel m_selfGuildPoint;
        private UILabel m_selfPoint;
        private UILabel m_mapName;
        private GS2U_ExpeditionMapBattleInfoList m_curData;
        private UILabel m_timeLabel;
        /// <summary>
        /// Countdown deadline in whole Time.unscaledTime seconds. It stays 0 until NotifyRemainTime
        /// gets a nonzero value, and CountDown is idle while it is 0.
        /// </summary>
        private int m_curTime = 0;
        /// <summary>
        /// Earliest unscaledTime second at which OnCollect sends another broadcast.
        /// </summary>
        private int m_clickPostTime = 0;

        /// <summary>
        /// Both bars start expanded; the toggle handlers flip these flags before tweening.
        /// </summary>
        private bool m_isExpandAllInfo = true;
        private bool m_isExpandCurInfo = true;

        #endregion
        #region Static
        /// <summary>
        /// True only when the active scene has a positive map id whose Mapsetting exists and that
        /// MapUtil classes as a guild grab map. With no active scene, the id stays 0 and the result
        /// is false.
        /// </summary>
        public static bool IsInGuildMap()
        {
            int sceneMapId = 0;
            if (WorldState.activeScene != null)
            {
                sceneMapId = WorldState.activeScene.mapId;
            }

            if (sceneMapId > 0)
            {
                Mapsetting map = Mapsetting.Get(sceneMapId);
                if (map != null)
                {
                    if (MapUtil.MapIsGuildGrab(map))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// An existing instance is reactivated rather than a second one opened. In both cases
        /// HidePanel runs again, so the contents follow the current state of activity 13.
        /// </summary>
        public static GuildGrabInfoPanel Open()
        {
            var panel = UIManager.Instance.FindUISceneByType<GuildGrabInfoPanel>();
            if (panel == null)
            {
                panel = UIManager.Instance.OpenScene<GuildGrabInfoPanel>("UI/Panel/GuildBattle/GuildGrabInfoPanel", false, true, true);
            }
            else
            {
                panel.gameObject.SetActive(true);
            }
            panel.HidePanel();
            return panel;
        }

        public static void Close()
        {
            var mm = UIManager.Instance.FindUISceneByType<GuildGrabInfoPanel>();
            if (mm != null)
            {
                UIManager.Instance.CloseScene(mm, true);
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Only the Anchor child is toggled, so the scene stays open and its timers keep running
        /// while activity 13 is closed.
        /// </summary>
        public void HidePanel()
        {
            var anchor = this.transform.Find("Anchor");
            anchor.gameObject.SetActive(ActivityEx.IsOpenActivity(13));
        }
        #endregion
        #region Notify

        public void NotifyAllInfo(List<ExpeditionGlobalMapInfo> list)
        {
            DisplayAllInfoList(list);
        }

        public void NotifyCurInfo(GS2U_ExpeditionMapBattleInfoList info)
        {
            DisplayCurInfo(info);
        }

        /// <summary>
        /// t is a number of seconds, and zero hides the label. Example: t = 90 at unscaledTime
        /// 100.7 stores the deadline 190, because the time is truncated to whole seconds.
        /// </summary>
        public void NotifyRemainTime(ulong t)        
        {
            m_timeLabel.gameObject.SetActive(t != 0);
            if (t > 0)
            {
                m_curTime = (int)Time.unscaledTime + (int)t;
            }
        }

        #endregion
        #region MonoBehaviour

        private void Awake()
        {
            // OnCollect parses each button's object name, 0 to 3, as the broadcast type.
            UIEventListener.Get(transform.Find("Anchor/Point/0").gameObject).onClick += OnCollect;
            UIEventListener.Get(transform.Find("Anchor/Point/1").gameObject).onClick += OnCollect;
            UIEventListener.Get(transform.Find("Anchor/Point/2").gameObject).onClick += OnCollect;
            UIEventListener.Get(transform.Find("Anchor/Point/3").gameObject).onClick += OnCollect;
            // The Point buttons show only when the local character's GuildLevel property reads 9
            // or 3, and they stay hidden when there are no props. OnGuildLevelChange repeats this
            // test whenever that property changes.
            bool TongzhiDiOk = false;
            if (PelnoTra.LPersistentData.props != null)
            {
                int lishu = PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.GuildLevel);
                if(lishu == 9 || lishu == 3)
                {
                    TongzhiDiOk = true;
                }
            }
            transform.Find("Anchor/Point").gameObject.SetActive(TongzhiDiOk);

            //left
            m_allInfoButton = transform.Find("Anchor/AllInfo/Offset/Button");
            UIEventListener.Get(m_allInfoButton.gameObject).onClick += OnButtonExpandAllInfo;
            // Each bar's anchor is bound to the UI camera, as the time label is below, so they
            // position against that camera's view.
            transform.Find("Anchor/AllInfo").GetComponent<UIAnchor>().uiCamera = UIManager.Instance.camera;
            m_allInfoBar = transform.Find("Anchor/AllInfo/Offset");
            m_list = transform.Find("Anchor/AllInfo/Offset/List");
            // The template is looked up before any rows exist, so it is the same "0" row that
            // DisplayAllInfoList fills first.
            m_node = m_list.Find("0");
            m_node.gameObject.SetActive(false);

            //right
            m_curInfoButton = transform.Find("Anchor/CurInfo/Offset/Button");
            UIEventListener.Get(m_curInfoButton.gameObject).onClick += OnButtonExpandCurInfo;
            transform.Find("Anchor/CurInfo").GetComponent<UIAnchor>().uiCamera = UIManager.Instance.camera;
            m_curInfoBar = transform.Find("Anchor/CurInfo/Offset");

            // Three labels per group, A to C, are expected in the prefab. DisplayCurInfo loops
            // over indexes 0 to 2 and needs every one of them found.
            m_grabName[0] = m_curInfoBar.Find("Info/GrabBar/A/Value").GetComponent<UILabel>();
            m_grabName[1] = m_curInfoBar.Find("Info/GrabBar/B/Value").GetComponent<UILabel>();
            m_grabName[2] = m_curInfoBar.Find("Info/GrabBar/C/Value").GetComponent<UILabel>();

            m_guildName[0] = m_curInfoBar.Find("Info/GuildBar/A").GetComponent<UILabel>();
            m_guildName[1] = m_curInfoBar.Find("Info/GuildBar/B").GetComponent<UILabel>();
            m_guildName[2] = m_curInfoBar.Find("Info/GuildBar/C").GetComponent<UILabel>();

            m_guildPointName[0] = m_curInfoBar.Find("Info/GuildBar/A/Value").GetComponent<UILabel>();
            m_guildPointName[1] = m_curInfoBar.Find("Info/GuildBar/B/Value").GetComponent<UILabel>();
            m_guildPointName[2] = m_curInfoBar.Find("Info/GuildBar/C/Value").GetComponent<UILabel>();

            m_selfGuildPoint = m_curInfoBar.Find("Info/SelfBar/A/Value").GetComponent<UILabel>();
            m_selfPoint = m_curInfoBar.Find("Info/SelfBar/B/Value").GetComponent<UILabel>();

            m_mapName = m_curInfoBar.Find("Info/Tittle").GetComponent<UILabel>();

            // The first poll comes five seconds after Awake, then every five seconds.
            // RequestCurInfo sends nothing until a row is selected and activity 13 is open.
            InvokeRepeating("RequestCurInfo", 5, 5);

            m_timeLabel = transform.Find("Anchor/Time").GetComponent<UILabel>();
            m_timeLabel.gameObject.SetActive(false);
            transform.Find("Anchor/Time").GetComponent<UIAnchor>().uiCamera = UIManager.Instance.camera;

            // Ticks once a second from the start, but draws nothing until m_curTime is set.
            InvokeRepeating("CountDown", 0, 1);

            // The delay falls back to 10 seconds when the sixwar_uiaotocd setup is missing;
            // otherwise it is that setup's first float parameter.
            float t = 10;
            GlobalSetup setup = GlobalSetup.Get("sixwar_uiaotocd");
            if (setup != null)
            {
                t = setup.setpara.Get<float>(0);
            }
            // AutoExtend cancels itself on its first call, so it runs once, t seconds after the
            // panel opens, and opens the bars again if they were folded.
            InvokeRepeating("AutoExtend", t, t);

            // The three mission trace panel names are passed to ShowAllExclude, and OnPreDestroy
            // undoes this with ShowAll.
            UIManager.Instance.ShowAllExclude(
                    typeof(NewMission.TraceMissionPanel).Name,
                    typeof(NewMission.CycleTracePanel).Name,
                    typeof(NewMission.EpicTracePanel).Name
                );

            // Removed again in OnPreDestroy; otherwise the signal would keep calling into the
            // destroyed panel.
            Game.Sig.property.slot_AttributeChange_int += OnGuildLevelChange;
        }

        protected override void OnPreDestroy()
        {
            // Destroys the cloned rows and stops at index 1, which keeps child 0, the row
            // template.
            for (int i = m_list.childCount - 1; i > 0; --i)
            {
                GameObject.Destroy(m_list.GetChild(i).gameObject);
            }
            CancelInvoke("RequestCurInfo");
            CancelInvoke("CountDown");
            // AutoExtend may already have cancelled itself, hence the check.
            if (IsInvoking("AutoExtend"))
            {
                CancelInvoke("AutoExtend");
            }

            if (UIManager.Instance != null)
            {
                UIManager.Instance.ShowAll();
            }
            Game.Sig.property.slot_AttributeChange_int -= OnGuildLevelChange;
        }

        #endregion

        #region Function
        /// <summary>
        /// Both flags are set false before toggling, so each bar ends up expanded no matter what
        /// state it was in.
        /// </summary>
        private void AutoExtend()
        {
            CancelInvoke("AutoExtend");
            m_isExpandAllInfo = false;
            // Passing null is harmless because both toggle handlers ignore their GameObject
            // argument.
            OnButtonExpandAllInfo(null);
            m_isExpandCurInfo = false;
            OnButtonExpandCurInfo(null);
        }

        private void OnButtonExpandAllInfo(GameObject go)
        {
            m_isExpandAllInfo = !m_isExpandAllInfo;
            // The bar slides horizontally by the width of its Back sprite over 0.8 seconds: to
            // -width when folded and back to 0 when expanded.
            Vector3 pos = m_allInfoBar.transform.localPosition;
            float width = m_allInfoBar.Find("Back").GetComponent<UISprite>().width;
            pos.x = m_isExpandAllInfo ? 0 : -width;
            TweenPosition.Begin(m_allInfoBar.gameObject, 0.8f, pos);
            // The sign of z flips with the state, and it is the reverse of the right bar's,
            // because the two bars fold in opposite directions.
            m_allInfoButton.localRotation = new Quaternion(0, 0, m_isExpandAllInfo ? -1 : 1, 1);
        }

        /// <summary>
        /// Rebuilds the left list from the server's map list. It keeps the earlier selection if
        /// that map is still listed, and otherwise selects the row for the current scene's map.
        /// </summary>
        private void DisplayAllInfoList(List<ExpeditionGlobalMapInfo> ary)
        {
            uint sceneMapId = 0;
            if (WorldState.activeScene != null)
            {
                sceneMapId = (uint)WorldState.activeScene.mapId;
            }

            // The selected map id is read before the loop, because rows are reused and the data
            // they hold is overwritten below.
            uint curMapId = 0;
            if (m_curSelected != null)
            {
                ExpeditionGlobalMapInfo data = UICustomDataHolder.Get(m_curSelected).data as ExpeditionGlobalMapInfo;
                if (data != null)
                {
                    curMapId = (uint)data.m_mapid;
                }
            }

            GameObject selected = null;
            int n = 0;
            float nodeHeight = m_node.GetComponent<BoxCollider>().size.y;
            // Rows start at the top of the clip region and step down one row height each. Example:
            // clip height 300 and row height 50 place row 0 at 125, row 1 at 75 and row 2 at 25.
            float startPosY = (m_list.GetComponent<UIPanel>().baseClipRegion.w - nodeHeight) / 2;
            for (int i = 0; ary != null && i < ary.Count; ++i)
            {
                ExpeditionGlobalMapInfo info = ary[i];
                Mapsetting mapset = Mapsetting.Get((int)info.m_mapid);
                // Maps without a Mapsetting are skipped and take no row, so n counts only the rows
                // shown.
                if (mapset == null)
                {
                    continue;
                }

                // Rows are found by name, so row 0 is the template itself. Rows past the existing
                // children are cloned from it and named by their index.
                Transform node = m_list.Find(n.ToString());
                if (node == null)
                {
                    GameObject tinyNode = Instantiate(m_node.gameObject) as GameObject;
                    node = tinyNode.transform;
                    node.name = n.ToString();
                    node.parent = m_list;
                    node.localScale = Vector3.one;
                }
                node.localPosition = new Vector3(m_node.localPosition.x, startPosY - nodeHeight * n, 0);
                node.gameObject.SetActive(true);
                node.Find("Name").GetComponent<UILabel>().text = mapset.show_name;
                node.Find("Value").GetComponent<UILabel>().text = string.Format(TextManager.GetText_S(TextDef.guildGrabPlayerNum), info.m_onlineNumber);
                // Every highlight is cleared here, and OnSelected at the end turns on only the
                // chosen row.
                node.Find("Selected").gameObject.SetActive(false);

                UICustomDataHolder.Get(node.gameObject).data = info;
                UIEventListener.Get(node.gameObject).onClick = OnSelected;

                // An earlier selection takes priority, and the scene's map is used only when
                // nothing was selected before. If the wanted map is not listed, selected stays
                // null.
                if (curMapId > 0)
                {
                    if (curMapId == (uint)info.m_mapid)
                    {
                        selected = node.gameObject;
                    }
                }
                else if (sceneMapId == (uint)info.m_mapid)
                {
                    selected = node.gameObject;
                }
                ++n;
            }
            // Destroys rows left over from a longer earlier list but never child 0. Example: 5
            // children and n = 3 destroys children 4 and 3, and n = 0 still keeps the template.
            for (int i = m_list.childCount - 1, end = Math.Max(n, 1); i >= end; --i)
            {
                GameObject.Destroy(m_list.GetChild(i).gameObject);
            }
            // With null, OnSelected clears the highlight and sends no query.
            OnSelected(selected);

        }

        /// <summary>
        /// Handles row clicks and the refresh after DisplayAllInfoList. It sends a battle info
        /// query only when the new row holds a positive map id that differs from the current
        /// selection's, so choosing the same map again sends nothing.
        /// </summary>
        private void OnSelected(GameObject go)
        {
            uint old = 0;
            if (m_curSelected)
            {
                ExpeditionGlobalMapInfo data = UICustomDataHolder.Get(m_curSelected).data as ExpeditionGlobalMapInfo;
                if (data != null)
                {
                    old = (uint)data.m_mapid;
                }
            }
            uint cur = 0;
            if (go != null)
            {
                ExpeditionGlobalMapInfo data = UICustomDataHolder.Get(go).data as ExpeditionGlobalMapInfo;
                if (data != null)
                {
                    cur = (uint)data.m_mapid;
                }
            }
            if (cur > 0 && old != cur)
            {
                var info = new U2GS_QueryExpeditionMapBattleInfo();
                info.m_mapid = cur;
                Networker.Instance.SendMessage(info);
            }
            // The highlight moves from the old row to the new one; a null go leaves no row
            // highlighted.
            if (m_curSelected != null)
            {
                m_curSelected.transform.Find("Selected").gameObject.SetActive(false);
            }
            m_curSelected = go;
            if (m_curSelected != null)
            {
                m_curSelected.transform.Find("Selected").gameObject.SetActive(true);
            }            
        }

        private void OnButtonExpandCurInfo(GameObject go)
        {
            m_isExpandCurInfo = !m_isExpandCurInfo;
            Vector3 pos = m_curInfoBar.transform.localPosition;
            float width = m_curInfoBar.Find("Info").GetComponent<UISprite>().width;
            // Unlike the left bar, this one moves right by the width of its Info sprite when
            // folded.
            pos.x = m_isExpandCurInfo ? 0 : width;
            TweenPosition.Begin(m_curInfoBar.gameObject, 0.8f, pos);
            m_curInfoButton.localRotation = new Quaternion(0, 0, m_isExpandCurInfo ? 1 : -1, 1);
        }

        /// <summary>
        /// Every label is cleared before filling, so points, guilds or scores missing from info, or
        /// a null info, show as empty.
        /// </summary>
        private void DisplayCurInfo(GS2U_ExpeditionMapBattleInfoList info)
        {
            m_curData = info;
            string mapName = string.Empty;
            if (info != null)
            {
                Mapsetting mapset = Mapsetting.Get((int)info.m_mapid);
                if (mapset != null)
                {
                    mapName = mapset.show_name;
                }
            }
            m_mapName.text = mapName;
            for (int i = 0; i < 3; ++i)
            {
                m_grabName[i].text = string.Empty;
                m_guildName[i].text = string.Empty;
                m_guildPointName[i].text = string.Empty;
            }
            m_selfGuildPoint.text = string.Empty;
            m_selfPoint.text = string.Empty;

            for (int i = 0; info != null && info.m_pointInfoList != null && i < info.m_pointInfoList.Count; ++i)
            {
                ExpeditionPointInfo pInfo = info.m_pointInfoList[i];
                // Point indexes are 1-based, and anything outside 1 to 3 is ignored. Example:
                // m_pointIndex 2 writes the owner's guild name into m_grabName[1].
                if (pInfo.m_pointIndex > 0 && pInfo.m_pointIndex <= 3)
                {
                    m_grabName[pInfo.m_pointIndex - 1].text = pInfo.m_guildName;
                }
            }
            // Only the first three top guilds have labels.
            for (int i = 0; info != null && info.m_topGuildInfoList != null && i < info.m_topGuildInfoList.Count && i < m_guildName.Length; ++i)
            {
                ExpeditionGuildBattleInfo gInfo = info.m_topGuildInfoList[i];
                m_guildName[i].text = gInfo.m_guildName;
                m_guildPointName[i].text = string.Format(TextManager.GetText_S(TextDef.guildGragPoint), gInfo.m_guildScore);
            }

            // The own guild score stays empty when no self guild entry came, while the own score
            // is always formatted.
            if (info != null)
            {
                m_selfGuildPoint.text = info.m_selfGuildBattleInfo == null ? string.Empty : string.Format(TextManager.GetText_S(TextDef.guildGragPoint), info.m_selfGuildBattleInfo.m_guildScore);
                m_selfPoint.text = string.Format(TextManager.GetText_S(TextDef.guildGragPoint), info.m_selfScore);
            }
        }

        /// <summary>
        /// Polled every five seconds from Awake. Unlike OnSelected, it sends for the same map every
        /// time, which keeps the right bar current.
        /// </summary>
        private void RequestCurInfo()
        {
            if (m_curSelected != null && ActivityEx.IsOpenActivity(13))
            {
                ExpeditionGlobalMapInfo data = UICustomDataHolder.Get(m_curSelected).data as ExpeditionGlobalMapInfo;
                if (data != null)
                {
                    var info = new U2GS_QueryExpeditionMapBattleInfo();
                    info.m_mapid = data.m_mapid;
                    Networker.Instance.SendMessage(info);
                }
            }
        }

        private void CountDown()
        {
            // Idle until NotifyRemainTime has stored a deadline.
            if(m_curTime > 0)
            {
                int left = m_curTime - (int)(Time.unscaledTime);

                // Clamped so the label stops at 00:00 instead of going negative.
                if (left <= 0)
                {
                    left = 0;
                }
                // Hours are dropped, and only minutes and seconds are shown. Example: 3725 seconds
                // left gives _t 125 and the text 02:05.
                int _t = left % 3600;
                m_timeLabel.text = string.Format("{0:D2}:{1:D2}", _t / 60, _t % 60);
            }            
        }

        /// <summary>
        /// Ignores other characters and other attributes. Only a change to the local character's
        /// GuildLevel re-runs the 9-or-3 test from Awake on the new value.
        /// </summary>
        private void OnGuildLevelChange(PelnoTra.Character character, RolebaseAttribute type, int value, bool relativeValue)
        {
            if (character == null || character.props == null)
            {
                return;
            }

            if (type == RolebaseAttribute.GuildLevel)
            {
                if (character.IsLocal())
                {
                    transform.Find("Anchor/Point").gameObject.SetActive(value == 9 || value == 3);
                }
            }
        }

        private void OnCollect(GameObject go)
        {
            // Sends one broadcast per cooldown; a click inside the cooldown shows a prompt with
            // the whole seconds remaining instead.
            if (Time.unscaledTime >= m_clickPostTime)
            {
                var req = new U2GS_ExpeditionBroadcastPos();
                // The button's object name, 0 to 3, becomes the broadcast type.
                req.m_type = ushort.Parse(go.name);
                Networker.Instance.SendMessage(req);

                int cd = 0;
                GlobalSetup setPos = GlobalSetup.Get("sixwar_tocd");
                if (setPos != null && setPos.setpara != null)
                {
                    // Integer division by 1000: a setting of 2500 gives a 2-second cooldown. With
                    // no setup the cooldown is 0, so the next click sends again.
                    cd = setPos.setpara.GetInteger(0) / 1000;
                }
                m_clickPostTime = (int)Time.unscaledTime + cd;
            }
            else
            {
                // Example: a send at unscaledTime 100 with a 2-second cooldown sets
                // m_clickPostTime to 102, and a click at 101.4 reports 1.
                string text = string.Format(TextManager.GetText_S(TextDef.guildGrabCD), (m_clickPostTime - (int)Time.unscaledTime));
                Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, text, null, null, 0, MsgPriority.Low, true);
            }

        }
        #endregion

    }
}
