/*
 * Shows the guild technology tree, whose nodes are the children of "Group" with integer names,
 * each filled from that id's per-level database rows. Start works out whether the player's guild
 * job may upgrade, requests the skill list, builds nodes in InitData and draws them. Each skill
 * list message updates node levels by skill id and redraws. DisplayAll decides for every node
 * whether it is lit and whether it can be upgraded, based on its prerequisites. It also tints the
 * prerequisite link sprites. Clicking a node selects it and shows its current-level detail, and
 * clicking its Add button sends an upgrade request.
 */
using System.Collections.Generic;
using Game;
using PelnoTra;
using Network;
using UnityEngine;

namespace Guild
{
    public class GuildTechTree : UIScene
    {
        /// <summary>
        /// One tree node; Icon, Consume and Detail are keyed by skill level, and Consume[Level + 1]
        /// is the cost of the next level.
        /// </summary>
        public class GuildTreeNode
        {
            public int SkillID;
            public int Level;
            public int MaxLevel;
            public Transform Trans = null;

            public bool IsLight = false;
            public bool IsAdd = false;
            public List<int> PreID = new List<int>();
            public Dictionary<int, int> Icon = new Dictionary<int, int>();
            public Dictionary<int, int> Consume = new Dictionary<int, int>();
            public Dictionary<int, string> Detail = new Dictionary<int, string>();
        }
        
        /// <summary>
        /// Nodes keyed by skill id; server skill messages and prerequisite lookups both use this
        /// key.
        /// </summary>
        private Dictionary<int, GuildTreeNode> m_skillDict = new Dictionary<int, GuildTreeNode>();
        private Transform m_link = null;
        private UILabel m_guildRes = null;
        private UILabel m_detailInfo = null;
        private GameObject m_curSelected = null;
        /// <summary>
        /// True for the Grade and Manager guild jobs; only these can see Add buttons.
        /// </summary>
        bool m_isGradeJob = false;
        private NetMessageReg m_msgReg;

        public static GuildTechTree Open()
        {
            GuildTechTree panel = Singleton<Common.UIManager>.Instance.FindUISceneByType<GuildTechTree>();
            if (panel == null)
            {
                panel = Singleton<Common.UIManager>.Instance.OpenScene<GuildTechTree>("UI/Panel/GuildTech/GuildTechTree", true, true, true);
            }
            else
            {
                panel.gameObject.SetActive(true);
            }

            return panel;
        }

        void Awake()
        {
            m_guildRes = this.transform.Find("Info/ResourceInfo").GetComponent<UILabel>();
            m_detailInfo = this.transform.Find("Info/Detail/Panel/Label").GetComponent<UILabel>();
            Network.Messages.GS2U_OpenGuildForm info = Singleton<GuildManager>.Instance.GuildDetailInfo;
            m_guildRes.text = (info != null) ? info.m_resource.ToString() : string.Empty;

            m_link = this.transform.Find("Link");

            UIEventListener.Get(this.transform.Find("ButtonClose").gameObject).onClick = ((GameObject _go) =>
            {
                Singleton<Common.UIManager>.Instance.CloseScene(this);
            });

            // The signal and the net message registration are undone in OnPreDestroy, so handlers
            // do not outlive the panel.
            Sig.guild.slot_OnGuildDetailInfo += this.NoticeGuildDetailInfo;
            this.m_msgReg = new NetMessageReg(new KeyValuePair<Network.Messages.MessageType, NetMessageHandler>[]
			{
				NetMessageReg.Bind<Network.Messages.guild_technologic_skill_list>(this.OnNetMessage)
			});
        }

        protected override void OnPreDestroy()
        {
            m_skillDict.Clear();

            Sig.guild.slot_OnGuildDetailInfo -= this.NoticeGuildDetailInfo;

            if (m_msgReg != null)
            {
                m_msgReg.Dispose();
                m_msgReg = null;
            }
        }

        void Start()
        {
            base.Start();
            TextureLoader.AsyncLoadTexture("Textures/loading/Image_loading_6", delegate(Object retObject)
            {
                Texture2D tex = retObject as Texture2D;
                if (tex != null)
                {
                    // The loader callback can arrive after the panel is destroyed. The texture is
                    // kept only if the panel still exists; otherwise it is unloaded.
                    if (m_dynaUsedTextures != null && this != null && transform != null)
                    {

                        m_dynaUsedTextures.Add(tex);
                        Transform texTrans = transform.Find("Anchor/Static/Texture");
                        if (texTrans != null)
                        {
                            UITexture uiTexture = texTrans.GetComponent<UITexture>();
                            if (uiTexture != null)
                            {
                                uiTexture.mainTexture = tex;
                            }
                        }
                    }
                    else
                    {
                        TextureLoader.UnloadTexture(ref tex);
                    }
                }
            }
            );

            int guildJobLevel = PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.GuildLevel);
            // Computed before InitData and DisplayAll, which read it to decide Add buttons.
            m_isGradeJob = (guildJobLevel == (int)Database.GuildJobLevel.Grade || guildJobLevel == (int)Database.GuildJobLevel.Manager);

            Network.Messages.guild_technologic_skill_list msg1 = new Network.Messages.guild_technologic_skill_list();
            // Sent with a null list as a request; the reply comes through OnNetMessage.
            msg1.m_skillList = null;
            Networker.Instance.SendMessage(msg1);

            InitData();
            DisplayAll();
        }

        void InitData()
        {
            m_skillDict.Clear();
            Transform root = this.transform.Find("Group");
            for (int i = 0; i < root.childCount; i++)
            {
                Transform child = root.GetChild(i);
                int index = 0;
                // Children whose names are not integers, such as decoration, are skipped.
                if (!int.TryParse(child.gameObject.name, out index))
                {
                    continue;
                }

                GuildTreeNode treeNode = new GuildTreeNode();
                treeNode.Trans = child;
                Database.GuildTechTree[] arr = Database.GuildTechTree.GetById(index);
                for (int k = 0; arr != null && k < arr.Length; k++)
                {
                    Database.GuildTechTree info = arr[k];
                    if (info == null)
                    {
                        continue;
                    }

                    // Every row writes the id; MaxLevel ends as the highest level found. A child
                    // with no rows keeps SkillID 0, and a later such child replaces it under that
                    // key.
                    treeNode.SkillID = info.id;
                    treeNode.Level = 0;
                    treeNode.Icon[info.level] = info.icon;
                    treeNode.Consume[info.level] = info.consume;
                    treeNode.Detail[info.level] = info.describe;
                    treeNode.MaxLevel = System.Math.Max(treeNode.MaxLevel, info.level);
                    // This is provisional, since PreID is still empty here; DisplayAll recomputes
                    // IsAdd from prerequisites.
                    treeNode.IsAdd = m_isGradeJob && treeNode.PreID.Count == 0 && treeNode.Level < treeNode.MaxLevel;
                }

                if (arr != null && arr.Length > 0)
                {
                    // Prerequisites are read from the first row only.
                    treeNode.PreID.AddRange(arr[0].preID);
                }

                m_skillDict[treeNode.SkillID] = treeNode;
            }
        }

        void NoticeGuildDetailInfo(Network.Messages.GS2U_OpenGuildForm info)
        {
            if (info != null)
            {
                m_guildRes.text = info.m_resource.ToString();
            }
        }

        void OnNetMessage(Network.Messages.guild_technologic_skill_list iMsg)
        {
            if (iMsg != null && iMsg.m_skillList != null)
            {
                for (int i = 0; i < iMsg.m_skillList.Count; i++)
                {
                    Network.Messages.guild_technologic_skill skill = iMsg.m_skillList[i];
                    GuildTreeNode treeNode = null;
                    // Skills with no matching node are ignored.
                    if (m_skillDict.TryGetValue((int)skill.m_skillid, out treeNode))
                    {
                        treeNode.Level = (int)skill.m_skillLevel;
                    }
                }

                DisplayAll();
            }
        }

        void DisplayAll() 
        {
            foreach (KeyValuePair<int, GuildTreeNode> kvp in m_skillDict)
            {
                GuildTreeNode node = kvp.Value;
                // A node with prerequisites is lit only if every prerequisite exists with level
                // above 0. It can be upgraded only if that holds, the job can upgrade and the node
                // is below max. For example, node 5 with prerequisites 2 and 3, where node 3 is
                // level 0, is gray with no Add button.
                if (node.PreID.Count > 0)
                {
                    node.IsLight = true;
                    node.IsAdd = true;
                    for (int i = 0; i < node.PreID.Count; i++)
                    {
                        GuildTreeNode preNode = null;
                        m_skillDict.TryGetValue(node.PreID[i], out preNode);
                        if (preNode == null || preNode.Level <= 0)
                        {
                            node.IsLight = false;
                        }
                        if (preNode == null || preNode.Level <= 0 || !m_isGradeJob || node.Level >= node.MaxLevel)
                        {
                            node.IsAdd = false;
                        }
                    }
                }
                else
                {
                    // A root node is lit once learned and can be upgraded up to its max.
                    node.IsLight = node.Level > 0;
                    node.IsAdd = m_isGradeJob && node.Level < node.MaxLevel;
                }

                DisplayOne(node);
                for (int i = 0; i < node.PreID.Count; i++)
                {
                    // Link sprites are named "pre_skill", for example "2_5" under Link, and are
                    // tinted by the child node's lit state.
                    string name = string.Format("{0}_{1}", node.PreID[i], node.SkillID);
                    Transform trans = m_link.Find(name);
                    UISprite sprite = (trans == null) ? null : trans.GetComponent<UISprite>();
                    if (sprite != null)
                    {
                        sprite.color = node.IsLight ? Color.white : Color.gray;
                    }
                }

            }

            // DisplayOne hides every Selected marker, so the current selection is put back at the
            // end.
            OnSelected(m_curSelected);
        }

        void DisplayOne(GuildTreeNode data)
        {
            // Stores the node on its object so that click handlers can get it back from the
            // clicked GameObject.
            Common.UICustomDataHolder.Get(data.Trans.gameObject).data = data;
            UIEventListener.Get(data.Trans.gameObject).onClick = OnSelected;
            UISprite bgSprite = data.Trans.GetComponent<UISprite>();
            bgSprite.color = data.IsLight ? Color.white : Color.gray;

            UISprite iconSprite = data.Trans.Find("Icon").GetComponent<UISprite>();

            int iconIndex = 0;
            // The icon for the current level; it falls back to 0 when that level has no row.
            data.Icon.TryGetValue(data.Level, out iconIndex);
            UIResourPath.SetAllIcon(ResourceType.Skill, iconSprite, iconIndex.ToString());
            iconSprite.color = data.IsLight ? Color.white : Color.gray;

            UILabel numLabel = data.Trans.Find("Num").GetComponent<UILabel>();
            numLabel.text = string.Format("{0}/{1}", data.Level, data.MaxLevel);

            UILabel stuffLabel = data.Trans.Find("Stuff").GetComponent<UILabel>();
            int value = 0;
            // Shows the cost of the next level; at max level no such row exists, so the label is
            // hidden.
            if (data.Consume.TryGetValue(data.Level + 1, out value))
            {
                stuffLabel.gameObject.SetActive(true);
                stuffLabel.text = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.IDS_Guildstuff_251053), value);
            }
            else
            {
                stuffLabel.gameObject.SetActive(false);
            }

            Transform addTrans = data.Trans.Find("Add");
            UIEventListener.Get(addTrans.gameObject).onClick = OnAdd;
            addTrans.gameObject.SetActive(data.IsAdd);

            Transform selectedTrans = data.Trans.Find("Selected");
            selectedTrans.gameObject.SetActive(false);

        }

        void OnAdd(GameObject go)
        {
            GuildTreeNode treeNode = null;
            // The clicked object is the Add child, so the node data sits on its parent.
            treeNode = Common.UICustomDataHolder.Get(go.transform.parent.gameObject).data as GuildTreeNode;
            if (treeNode != null)
            {
                Network.Messages.U2GS_UpLevelTechnologicSkillLevel msg = new Network.Messages.U2GS_UpLevelTechnologicSkillLevel();
                msg.m_skillid = (uint)treeNode.SkillID;
                // Only sends the request; levels change on screen when a skill list message
                // arrives.
                Networker.Instance.SendMessage(msg);
            }
        }

        void OnSelected(GameObject go)
        {
            string detail = string.Empty;
            // The old marker is cleared first. A null argument leaves nothing selected and empties
            // the detail text.
            if (m_curSelected != null)
            {
                m_curSelected.transform.Find("Selected").gameObject.SetActive(false);
            }
            m_curSelected = go;
            if (m_curSelected != null)
            {
                m_curSelected.transform.Find("Selected").gameObject.SetActive(true);
                GuildTreeNode node = Common.UICustomDataHolder.Get(m_curSelected).data as GuildTreeNode;
                if (node != null)
                {
                    node.Detail.TryGetValue(node.Level, out detail);
                }
            }
            m_detailInfo.text = detail;
        }
    }
}
