using Network;
using Network.Messages;

/// <summary>
/// The cross-server demon hunt (team PVE): entering it (U2GS_RequestAttachBattle), the tries
/// used today (daily counter 92), its ranking (U2GS_RequestCrosAttachRanks, shown by
/// ArenaRankPanel), and the auctions of its drops: the server's bids
/// (GS2U_responseAttachAuctAck) open AuctionPanel, its results (GS2U_responseAttachAuctEnd) go
/// to AuctionResultPanel, and the player's bids go back (U2GS_RequestAttachAuct).
/// </summary>
public class CrossSerPVEManager : Singleton<CrossSerPVEManager>
{
    /// <summary>The item whose auction the player gave up: its bids are not shown until it ends.</summary>
    public ushort giveUpAucID;
    /// <summary>The demon hunts fought today.</summary>
    public int BattleCount;
    NetMessageReg m_msgReg;

    public override void Initialize()
    {
        m_msgReg = new NetMessageReg(
            NetMessageReg.Bind<GS2U_responseAttachAuctAck>(OnNetMessage),
            NetMessageReg.Bind<GS2U_responseAttachAuctEnd>(OnNetMessage),
            NetMessageReg.Bind<GS2U_CrosAttachBattleRecords>(msg => ArenaRankPanel.Open(msg)));
    }

    public override void Uninitialize()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
        }

        m_msgReg = null;
        ClearData();
    }

    public void ClearData()
    {
        giveUpAucID = 0;
        BattleCount = 0;
    }

    public void RequestEnterFumo()
    {
        Networker.Instance.SendMessage(new U2GS_RequestAttachBattle());
    }

    public void RequestFumoRankInfo()
    {
        Networker.Instance.SendMessage(new U2GS_RequestCrosAttachRanks());
    }

    void OnNetMessage(GS2U_responseAttachAuctAck msg)
    {
        if (msg.m_itemID != giveUpAucID)
        {
            AuctionPanel.Open(msg).InitAucView(msg);
        }
    }

    void OnNetMessage(GS2U_responseAttachAuctEnd msg)
    {
        if (msg.m_itemID == giveUpAucID)
        {
            giveUpAucID = 0;
        }

        AuctionResultPanel.Open().UpdateResult(msg);
    }

    /// <summary>Bids that price for the item on auction.</summary>
    public void RequestAuc(uint price)
    {
        U2GS_RequestAttachAuct msg = new U2GS_RequestAttachAuct();
        msg.m_price = price;
        Networker.Instance.SendMessage(msg);
    }
}
