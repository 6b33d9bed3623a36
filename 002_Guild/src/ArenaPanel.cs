using Common;
using Common.CommonHelper;
using Network;
using Network.Messages;
using UnityEngine;

/// <summary>
/// The arena panel: its KingList button shows the hall of fame page (KingWorship, an
/// ArenaKingWorshipSubPanel) and asks the server for it (U2GS_RequestKingList).
/// </summary>
public class ArenaPanel : UIScene
{
    /// <summary>Whether the arena's own player cards show (not while the hall of fame is open).</summary>
    public static bool setCardShow = true;

    /// <summary>
    /// A player's card: the place's title (m_honour), the player's name and level, and the
    /// worship button, which takes the card's player.
    /// </summary>
    public class PlayerCardComponent
    {
        public UILabel m_honour;
        readonly GameObject m_card;
        readonly UILabel m_name;
        readonly GameObject m_worship;

        public PlayerCardComponent(GameObject card)
        {
            m_card = card;
            m_honour = UIHelps.GetComponentInChild<UILabel>(card, "Honour");
            m_name = UIHelps.GetComponentInChild<UILabel>(card, "Name");
            m_worship = UIHelps.GetGameObject(card.transform, "WorshipBtn");
        }

        /// <summary>Shows the player (or an empty card for null); a click on the card runs onCard, on the worship button onWorship.</summary>
        public void SetHonourCardInfo(ArenaData.PlayerArenaInfo info, UIEventListener.VoidDelegate onCard, UIEventListener.VoidDelegate onWorship, bool initModel)
        {
            bool has = info != null && info.m_playerCommonBaseInfo != null;
            m_name.text = has ? info.m_playerCommonBaseInfo.m_name + " Lv." + info.m_playerCommonBaseInfo.m_level : string.Empty;
            UIEventListener.Get(m_card).onClick = onCard;
            m_worship.SetActive(has);
            UICustomDataHolder.Get(m_worship).data = info;
            UIEventListener.Get(m_worship).onClick = onWorship;
        }

        /// <summary>Makes the worship button take a click again.</summary>
        public void ResetKingWorshipBtn()
        {
            m_worship.GetComponent<Collider>().enabled = true;
        }

        /// <summary>Brings the card's model up to date (no model is drawn here).</summary>
        public void UpdateUISkin()
        {
        }
    }

    public static ArenaPanel Open()
    {
        ArenaPanel panel = UIManager.Instance.FindUISceneByType<ArenaPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<ArenaPanel>("UI/Panel/Arena/ArenaPanel");
        }

        panel.gameObject.SetActive(true);
        return panel;
    }

    /// <summary>The hall of fame page.</summary>
    public ArenaKingWorshipSubPanel kingWorship
    {
        get { return transform.Find("KingWorship").GetComponent<ArenaKingWorshipSubPanel>(); }
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        UIEventListener.Get(transform.Find("KingList").gameObject).onClick = go =>
        {
            kingWorship.OnClick_ShowKingWorshipPanel(go);
            Send_U2GS_RequestKingList();
        };
    }

    public static void Send_U2GS_RequestKingList()
    {
        Networker.Instance.SendMessage(new U2GS_RequestKingList());
    }

    /// <summary>Whether the role id is the player's.</summary>
    public static bool CheckRoleIDIsPlayer(ulong roleId)
    {
        return roleId == PelnoTra.LPersistentData.lpRoleId;
    }
}
