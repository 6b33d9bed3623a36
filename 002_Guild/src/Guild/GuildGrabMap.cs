/*
 * Shows guild grab map entries on child nodes named by map id, and lets the player pick a map on
 * the world map or claim its daily reward. Awake fills the nodes from GuildBattleManager's cached
 * list and subscribes DisplayList to slot_GuildGrabMap, so each later list redraws them. OnEnable
 * asks the server for a new list every time the panel is enabled. Start loads the background
 * texture asynchronously.
 */
using System.Collections.Generic;
using UnityEngine;
using Locale;
using Database;
using Common;
using Network;
using Network.Messages;
namespace Guild
{
    public class GuildGrabMap : UIScene
    {
        #region Static

        #endregion
        #region Methods

        #endregion
        #region MonoBehaviour

        private void Awake()
        {
            // Draws the cached list at once, before any newer list arrives.
            DisplayList(GuildBattleManager.Instance.GrabMapList);
            Game.Sig.Map.slot_GuildGrabMap += DisplayList;
        }

        protected override void OnPreDestroy()
        {
            Game.Sig.Map.slot_GuildGrabMap -= DisplayList;
        }

        private void Start()
        {
            base.Start();

            // The callback can run after the panel is destroyed. A destroyed panel compares equal
            // to null under Unity's rules, so in that case the texture is unloaded rather than
            // kept.
            TextureLoader.AsyncLoadTexture("Textures/map/WorldMap1", delegate(UnityEngine.Object retObject){
                Texture2D result = retObject as Texture2D;
                if (result != null)
                {
                    if (m_dynaUsedTextures != null && this != null && base.transform != null)
                    {
                        // A kept texture is recorded in m_dynaUsedTextures before it is assigned.
                        m_dynaUsedTextures.Add(result);
                        Transform TextTransform = base.transform.FindChild("Texture");
                        if(TextTransform != null)
                        {
                            UITexture Texture = TextTransform.GetComponent<UITexture>();
                            if (Texture != null)
                            {
                                Texture.mainTexture = result;
                            }
                        }
                    }
                    else
                    {
                        TextureLoader.UnloadTexture(ref result);
                    }
                }
            });
        }

        private void OnEnable()
        {
            var req = new U2GS_QueryExpeditionMapInfo();
            Networker.Instance.SendMessage(req);
        }

        #endregion

        #region Function

        private void DisplayList(List<ExpeditionMapInfo> ary)
        {
            // Walks the fixed node ids 6030 to 6035 rather than the received list, so entries for
            // other map ids are never shown. Nodes missing from the prefab are skipped.
            for (int i = 6030; i <= 6035; ++i)
            {
                Transform node = transform.Find(i.ToString());
                if (node == null)
                {
                    continue;
                }

                ExpeditionMapInfo info = null;
                // Linear search for this node's map. A node with no entry shows an empty guild
                // name and count and no reward icon.
                for (int j = 0; ary != null && j < ary.Count; ++j)
                {
                    ExpeditionMapInfo t = ary[j];
                    if ((int)t.m_mapid == i)
                    {
                        info = t;
                        break;
                    }
                }
                Mapsetting mapSetting = Mapsetting.Get(i);
                node.Find("Name").GetComponent<UILabel>().text = info == null ? string.Empty : ServerStrings.Localize(info.m_guildName);
                node.Find("NameInfo").GetComponent<UILabel>().text = mapSetting == null ? string.Empty : mapSetting.show_name;
                // Counts of zero or below also show as empty.
                node.Find("Number").GetComponent<UILabel>().text = (info == null || info.m_onlineNumber <= 0) ? string.Empty : string.Format(TextManager.GetText_S(TextDef.guildGrabPlayerNum), info.m_onlineNumber);
                node.Find("Level").GetComponent<UILabel>().text = mapSetting == null ? string.Empty : mapSetting.playerEnter_MinLevel.ToString();

                bool reward = info != null && info.m_isGetReward > 0;
                Transform gt = node.Find("GetReward");
                gt.gameObject.SetActive(reward);
                if (reward)
                {
                    Animation gr = gt.GetComponent<Animation>();
                    if (gr != null)
                    {
                        // Loops the shake animation and lets Unity skip it while its renderers are
                        // not visible.
                        gr.wrapMode = WrapMode.Loop;
                        gr.Play("Gift_Shake");
                        gr.cullingType = AnimationCullingType.BasedOnRenderers;
                    }
                }
                // Handlers are assigned with = rather than +=, so redrawing on each list update
                // does not stack duplicate handlers.
                UIEventListener.Get(node.gameObject).onClick = OnSelected;
                UIEventListener.Get(gt.gameObject).onClick = OnGetReward;
            }
        }

        private void OnSelected(GameObject go)
        {
            int sceneId = 0;
            if (go != null)
            {
                // The node's name is its map id, and nothing happens unless a WorldMap scene is
                // open.
                sceneId = int.Parse(go.name);
            }
            WorldMap mapScene = UIManager.Instance.FindUISceneByType<WorldMap>();
            if(mapScene != null && sceneId > 0)
            {
                mapScene.TeleportFunc_ShowTargetMap(sceneId);
                mapScene.CheckTeleportBtnShow(sceneId);
            }            
        }

        private void OnGetReward(GameObject go)
        {
            int sceneId = 0;
            if (go != null)
            {
                // The map id comes from the reward icon's parent node name; a null go sends map id
                // 0.
                sceneId = int.Parse(go.transform.parent.name);
            }

            var req = new U2GS_GiveMeExpeditionRewardEverDay();
            req.m_mapid = (uint)sceneId;
            Networker.Instance.SendMessage(req);
        }
        #endregion
    }
}
