using Network;
using Network.Messages;

/// <summary>
/// The cross-server boss battle's auctions of its drops: the server's bids
/// (GS2U_responseAttachAuctAck) open AuctionPanel, its results (GS2U_responseAttachAuctEnd) go
/// to AuctionResultPanel, and the player's bids go back (U2GS_RequestAttachAuct).
/// </summary>
public class CrossSerPVEManager : Singleton<CrossSerPVEManager>
{
    /// <summary>The item whose auction the player gave up: its bids are not shown until it ends.</summary>
    public ushort giveUpAucID;
    NetMessageReg m_msgReg;

    public override void Initialize()
    {
        m_msgReg = new NetMessageReg(
            NetMessageReg.Bind<GS2U_responseAttachAuctAck>(OnNetMessage),
            NetMessageReg.Bind<GS2U_responseAttachAuctEnd>(OnNetMessage));
    }

    public override void Uninitialize()
    {
        if (m_msgReg != null)
            m_msgReg.Dispose();
        m_msgReg = null;
        giveUpAucID = 0;
    }

    void OnNetMessage(GS2U_responseAttachAuctAck msg)
    {
        if (msg.m_itemID != giveUpAucID)
            AuctionPanel.Open(msg).InitAucView(msg);
    }

    void OnNetMessage(GS2U_responseAttachAuctEnd msg)
    {
        if (msg.m_itemID == giveUpAucID)
            giveUpAucID = 0;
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
