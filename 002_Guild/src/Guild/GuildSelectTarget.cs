/*
 * Lets the player choose which enemy guild the cannon fires at. Open returns null for a null list
 * or one with fewer than two guilds. Otherwise it reuses or opens the panel, stores the server's
 * code and fills up to two buttons with guilds other than the player's own. A button click sends
 * U2GS_UseCannon with that guild's id and the stored code, then closes the panel. A click outside
 * the background sprite closes it without sending.
 */
using System.Collections.Generic;
using System;
using Common;
using Network;
using Network.Messages;
using UnityTransform = UnityEngine.Transform;
using UnityGameObject = UnityEngine.GameObject;
using UnityVector3 = UnityEngine.Vector3;

namespace Guild
{
    /// <summary>
    /// 选择攻击
    /// </summary>
    public class GuildSelectTarget : UIScene
    {
        private UISprite m_back;
        /// <summary>
        /// Returned to the server unchanged as m_selectCode.
        /// </summary>
        public ulong Code = 0;

        /// <summary>
        /// Exactly two buttons, assigned in Awake; DisplayName shows no more than this.
        /// </summary>
        private UnityTransform[] m_node = new UnityTransform[2];
        public static GuildSelectTarget Open(List<GuildIDList> ary, ulong code)
        {
            if (null == ary || ary.Count <= 1)
            {
                return null;
            }



            GuildSelectTarget panel = UIManager.Instance.FindUISceneByType<GuildSelectTarget>();
            if (null == panel)
            {
                panel = UIManager.Instance.OpenScene<GuildSelectTarget>(
                    "UI/Panel/GuildBattle/GuildSelectTarget", true, true);
            }
            else
            {
                panel.gameObject.SetActive(true);
            }

            panel.Code = code;
            panel.DisplayName(ary);
            return panel;
        }

        public void DisplayName(List<GuildIDList> ary)
        {
            // The player's own guild is left out of the choices.
            ulong selfGuildID = PelnoTra.LPersistentData.props.GetBaseProp<ulong>(RolebaseAttribute.GuildID);

            int idx;
            for (idx = 0; idx < m_node.Length; ++idx)
            {
                m_node[idx].gameObject.SetActive(false);
            }
            int nodeIdx = 0;
            for (idx = 0; idx < ary.Count; ++idx)
            {
                GuildIDList guild = (GuildIDList)ary[idx];
                if (guild.m_guildID == selfGuildID)
                {
                    continue;
                }

                // Stops once both buttons are used. With four guilds and the player's own second
                // in the list, the first and third are shown.
                if (nodeIdx >= m_node.Length)
                {
                    break;
                }

                UnityTransform guildNode = m_node[nodeIdx];
                guildNode.gameObject.SetActive(true);
                guildNode.Find("Label").GetComponent<UILabel>().text = guild.m_guildName;

                // The list entry is stored on the button, where OnButton reads it back.
                UICustomDataHolder.Get(guildNode.gameObject).data = ary[idx];
                UIEventListener.Get(guildNode.gameObject).onClick = OnButton;

                nodeIdx++;
            }
        }
        private void Awake()
        {
            // The handler sits on the panel root, so every click reaches OnClose, which decides
            // whether to close.
            UIEventListener.Get(gameObject).onClick += OnClose;

            m_node[0] = transform.Find("Anchor/Offset/0");
            m_node[1] = transform.Find("Anchor/Offset/1");
            m_back = transform.Find("Anchor/Offset/BackGround").GetComponent<UISprite>();
        }
        private void OnClose(UnityGameObject go)
        {            
            // Turns the touch into an offset from the background's centre in UI units and closes
            // only when the offset is beyond half the width or height. With width 400 and x offset
            // 250, 500 > 400 closes the panel.
            UnityVector3 pos = (UnityVector3)UICamera.currentTouch.pos;
            pos -= (UnityVector3)UICamera.currentTouch.pressedCam.WorldToScreenPoint(m_back.transform.position);
            pos *= UIRoot.GetPixelSizeAdjustment(gameObject);
            if (Math.Abs(pos.x) * 2 > m_back.width || Math.Abs(pos.y) * 2 > m_back.height)
            {
                UIManager.Instance.CloseScene(this); 
            }
        }

        private void OnButton(UnityGameObject go)
        {
            GuildIDList info = UICustomDataHolder.Get(go).data as GuildIDList;
            if (null != info)
            {
                U2GS_UseCannon msg = new U2GS_UseCannon();
                msg.m_targetGuildID = info.m_guildID;
                msg.m_selectCode = Code;
                Networker.Instance.SendMessage(msg);
            }

            // The panel closes even when the node holds no guild data and nothing is sent.
            UIManager.Instance.CloseScene(this);
        }
    }
}
