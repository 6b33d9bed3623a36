/*
 * Shows the guild battle grouping bracket in nine name slots, which Awake caches from children "1"
 * to "9" under Anchor/Group. NotifyGroupList writes guild names into them. Stage 1 entries put
 * group 1 into slots 0–3 and group 2 into slots 4–7, with the group winner in the fourth slot of
 * each. Stage 2 puts the final pair into slots 3 and 7 and its winner into slot 8. Start loads two
 * decorative textures asynchronously and keeps them in m_dynaUsedTextures.
 */
using System.Collections.Generic;
using Common;
using Network.Messages;
using UnityTransform = UnityEngine.Transform;
using UnityGameObject = UnityEngine.GameObject;

namespace Guild
{
    /// <summary>
    /// 分组信息
    /// </summary>
    public class GuildGroupPanel : UIScene
    {
        /// <summary>
        /// Index i holds the child named i+1, so the list has nine entries.
        /// </summary>
        private List<UnityTransform> m_list = new List<UnityTransform>();
        public static GuildGroupPanel Open()
        {
            GuildGroupPanel panel = UIManager.Instance.FindUISceneByType<GuildGroupPanel>();
            if (null == panel)
            {
                panel = UIManager.Instance.OpenScene<GuildGroupPanel>(
                    "UI/Panel/GuildBattle/GuildGroupPanel", true, true);
            }
            else
            {
                panel.gameObject.SetActive(true);
            }
            return panel;
        }

        public void NotifyGroupList(List<GuildWar> list)
        {
            // A null list changes nothing. Entries are applied in order, so a stage 2 entry that
            // comes after the stage 1 entries replaces the group winners in slots 3 and 7 with its
            // own pair.
            for (int idx = 0; list != null && idx < list.Count; ++idx )
            {
                GuildWar wat = list[idx];
                if (1 == wat.m_stage)
                {
                    // Group values other than 1 and 2 are ignored.
                    switch(wat.m_group)
                    {
                        case 1:
                            DisplayOne(m_list[0], ref wat.m_guildName1);
                            DisplayOne(m_list[1], ref wat.m_guildName2);
                            DisplayOne(m_list[2], ref wat.m_guildName3);
                            DisplayOne(m_list[3], ref wat.m_winguildName);
                            break;
                        case 2:
                            DisplayOne(m_list[4], ref wat.m_guildName1);
                            DisplayOne(m_list[5], ref wat.m_guildName2);
                            DisplayOne(m_list[6], ref wat.m_guildName3);
                            DisplayOne(m_list[7], ref wat.m_winguildName);
                            break;
                    }
                }
                else if (2 == wat.m_stage)
                {
                    DisplayOne(m_list[3], ref wat.m_guildName1);
                    DisplayOne(m_list[7], ref wat.m_guildName2);
                    DisplayOne(m_list[8], ref wat.m_winguildName);                    
                }
            }
        }

        private void Awake()
        {
            UIEventListener.Get(transform.Find("Anchor/ButtonClose").gameObject).onClick += OnClose;
            UnityTransform grp = transform.Find("Anchor/Group");                        
            for (int idx = 1; idx <= 9; ++idx)
            {
                m_list.Add(grp.Find(idx.ToString()));
            }
        }

        private void Start()
        {
            base.Start();

            // The callback can run after the panel has gone. The texture is attached only while
            // the panel and its transform still exist; otherwise it is unloaded right away.
            TextureLoader.AsyncLoadTexture("Textures/loading/Image_loading_6", (retObject) => {
                UnityEngine.Texture2D texture = (retObject as UnityEngine.Texture2D);
                if (texture != null)
                {
                    if (this.m_dynaUsedTextures!=null && this!=null && transform != null)
                    {
                        // The texture is recorded in the scene's m_dynaUsedTextures list and then
                        // shown on Anchor/Static/Texture if that node has a UITexture.
                        m_dynaUsedTextures.Add(texture); UnityTransform background = transform.Find("Anchor/Static/Texture");
                        if (null != background)
                        {
                            UITexture backTexture = background.GetComponent<UITexture>();
                            if (null != backTexture)
                            {
                                backTexture.mainTexture = texture;
                            }

                        }
                    }
                    else {
                        TextureLoader.UnloadTexture(ref texture);
                    }
                }
            });
            // Same pattern for the image shown on Anchor/Static/Texture1.
            TextureLoader.AsyncLoadTexture("Textures/Image_npc/NpcShow_17", (retObject) =>
            {
                UnityEngine.Texture2D texture = (retObject as UnityEngine.Texture2D);
                if (texture != null)
                {
                    if (this.m_dynaUsedTextures != null && this != null && transform != null)
                    {
                        m_dynaUsedTextures.Add(texture); 
                        UnityTransform button = transform.Find("Anchor/Static/Texture1");
                        if (null != button)
                        {
                            UITexture buttonTexture = button.GetComponent<UITexture>();
                            if (null != buttonTexture)
                            {
                                buttonTexture.mainTexture = texture;
                            }

                        }
                    }
                    else
                    {
                        TextureLoader.UnloadTexture(ref texture);
                    }
                }
            });
        }
        private void OnClose(UnityGameObject go)
        {
            UIManager.Instance.CloseScene(this);
        }

        /// <summary>
        /// The name is only read; ref does not change what is shown.
        /// </summary>
        private void DisplayOne(UnityTransform node, ref string name)
        {
            node.Find("Name").GetComponent<UILabel>().text = name;
        }
    }
}
