/*
 * Shows one red envelope: who sent it, their message, and the players who took a share. It also
 * shows either a grab button or the amount the local player got. Open finds or loads the panel and
 * stores the server's envelope info, which Start uses to choose between the button and the amount
 * before InitPanelInfo draws the header and rows. The grab button sends a request with the
 * envelope's ID. UpdatePanel redraws from a grab reply, replacing the button with an amount or a
 * refusal text.
 */
using UnityEngine;
using System.Collections.Generic;

public class RedRobberyPanel : UIScene
{

    private UISprite m_headicon;
    private UILabel m_txtMessage;
    private UILabel m_txtNum;
    private UILabel m_txtName;
    private UILabel m_titleName;
    private UILabel m_txtAlreadyReceive;
    private UILabel m_noPlayerGetIt;



    //数据列表相关
    private GameObject m_rankCloneItem; //排行榜列表项克隆数据预设
    private GameObject m_ListParent;    //Grid父结点 
    private GameObject m_btnRobberyRed;
    private GameObject m_txtNumParent;

    /// <summary>
    /// Vertical gap between rows in the taken list; row n is placed at y = -n * 60, so the third
    /// row (n = 2) sits at -120.
    /// </summary>
    const float spaceIng = 60;

    /// <summary>
    /// Envelope info handed to Open; while it is null, Start draws nothing and the grab button
    /// sends nothing.
    /// </summary>
    Network.Messages.GS2U_ConfigRedEnvelopeInfoAck m_RedEnvelopeInfoAck = null;
    public static RedRobberyPanel Open(Network.Messages.GS2U_ConfigRedEnvelopeInfoAck msg)
    {
        RedRobberyPanel panel = Singleton<Common.UIManager>.Instance.FindUISceneByType<RedRobberyPanel>();
        bool reused = panel != null;
        if (panel == null)
        {
            panel = Singleton<Common.UIManager>.Instance.OpenScene<RedRobberyPanel>("UI/Panel/RedEnvelopeSystem/RedRobberyPanel", true, true, true);
        }
        else
            panel.gameObject.SetActive(true);

        // Assigned after OpenScene returns; Start reads this field, and it runs later, before the
        // first Update. A reused panel has had its Start, so it is redrawn here.
        panel.m_RedEnvelopeInfoAck = msg;
        if (reused)
        {
            panel.m_noPlayerGetIt.gameObject.SetActive(false);
            panel.Start();
        }

        return panel;
    }

    /// <summary>
    /// Caches the widgets under the Offset child; the row template and the empty-list label start
    /// hidden, and Start or Open decide later whether the label shows.
    /// </summary>
    void Awake()
    {
        Transform offset = this.transform.FindChild("Offset");
        m_headicon = offset.FindChild("SendRedEnvelopePanel/headicon").GetComponent<UISprite>();
        m_titleName = offset.FindChild("Btns/title/Name").GetComponent<UILabel>();
        m_txtMessage = offset.FindChild("SendRedEnvelopePanel/txtMessage/Label").GetComponent<UILabel>();
        m_txtNumParent = offset.FindChild("SendRedEnvelopePanel/txtNum").gameObject;
        m_txtNum = offset.FindChild("SendRedEnvelopePanel/txtNum/Label").GetComponent<UILabel>();
        m_txtName = offset.FindChild("SendRedEnvelopePanel/txtName").GetComponent<UILabel>();
        m_txtAlreadyReceive = offset.FindChild("SendRedEnvelopePanel/txtAlreadyReceive").GetComponent<UILabel>();
        m_ListParent = offset.FindChild("SendRedEnvelopePanel/info/List/Grid").gameObject;
        m_rankCloneItem = offset.FindChild("SendRedEnvelopePanel/info/RankItemClone").gameObject;
        m_rankCloneItem.SetActive(false);
        m_btnRobberyRed = offset.FindChild("SendRedEnvelopePanel/btnRobberyRed/Bg").gameObject;

        m_noPlayerGetIt = offset.FindChild("SendRedEnvelopePanel/noPlayerGetIt").GetComponent<UILabel>();
        m_noPlayerGetIt.gameObject.SetActive(false);
        // Assignment rather than += keeps a single grab handler on the button.
        UIEventListener.Get(m_btnRobberyRed).onClick = btnRobberyRedHandler;
        UIEventListener.Get(offset.FindChild("Btns/CloseBtn").gameObject).onClick += (GameObject _go) =>
        {
            Singleton<Common.UIManager>.Instance.CloseScene(this, true);
        };

    }

    void Start()
    {
        if (m_RedEnvelopeInfoAck != null)
        {
            // The grab button and the amount block are set to opposite states: a grabbable
            // envelope shows only the button, any other shows only the amount.
            m_btnRobberyRed.transform.parent.gameObject.SetActive(m_RedEnvelopeInfoAck.m_canRob);
            m_txtNumParent.SetActive(!m_RedEnvelopeInfoAck.m_canRob);
            if (m_RedEnvelopeInfoAck.m_canRob == false)
            {
                bool bget = false;
                // A null taken list means nobody has taken a share yet, so the empty-list label is
                // shown; otherwise the list is searched for the local role's entry and its amount
                // is shown.
                if (m_RedEnvelopeInfoAck.m_red.m_takenList != null)
                {
                    m_noPlayerGetIt.gameObject.SetActive(false );
                    for (int i = 0; i < m_RedEnvelopeInfoAck.m_red.m_takenList.Count; i++)
                    {
                        if (m_RedEnvelopeInfoAck.m_red.m_takenList[i].m_takeRoleID == PelnoTra.LPersistentData.lpRoleId)
                        {
                            m_txtNum.text = m_RedEnvelopeInfoAck.m_red.m_takenList[i].m_takeMoney.ToString();
                            bget = true;
                            break;
                        }
                    }
                }
                else
                {
                    m_noPlayerGetIt.gameObject.SetActive(true);
                }
                // With no entry for the local role, or no list at all, the amount block is hidden
                // again, leaving only the header and rows.
                if (bget == false)
                {
                    m_txtNumParent.SetActive(false);
                }
            }
            InitPanelInfo(m_RedEnvelopeInfoAck.m_red);
        }
    }

    /// <summary>
    /// Sends the grab request for the envelope that Open stored; this handler changes no widgets
    /// itself.
    /// </summary>
    void btnRobberyRedHandler(GameObject go)
    {
        if (m_RedEnvelopeInfoAck == null)
            return;
        Network.Messages.U2GS_RobRedEnvelope msg = new Network.Messages.U2GS_RobRedEnvelope();
        msg.m_redUID = m_RedEnvelopeInfoAck.m_red.m_redUID;
        Network.Networker.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Redraws from a grab reply: the button is removed in every case, and the amount slot shows
    /// the grabbed amount or, when nothing was grabbed, a text chosen by how many shares remain.
    /// </summary>
    public void UpdatePanel(Network.Messages.GS2U_RobRedEnvelopeAck msg)
    {
        m_btnRobberyRed.transform.parent.gameObject.SetActive(false);
        m_txtNumParent.SetActive(true);

        if (msg.m_red != null)
        {
            if (msg.m_robAmount > 0)
            {
                m_txtNum.text = msg.m_robAmount.ToString();
            }
            else
            {
                // Shares left = sent count minus taken count; 10 sent and 10 taken gives 0 and the
                // regret text, while 10 sent and 7 taken gives 3 and the other text.
                if (msg.m_red.m_sendNumber - msg.m_red.m_takenNumber > 0)
                    m_txtNum.text = Locale.TextManager.GetText_S(Locale.TextDef.bribery_money_over);
                else
                    m_txtNum.text = Locale.TextManager.GetText_S(Locale.TextDef.VeryRegret);

            }
        }
        

        // A reply with a null envelope leaves the header and rows as they were, since
        // InitPanelInfo returns at once.
        InitPanelInfo(msg.m_red);
    }


    void InitPanelInfo(Network.Messages.ConfigRedEnvelope cre)
    {
        if (cre == null)
            return;

        UIResourPath.GetHeadByCareer(this.m_headicon, cre.m_createRoleCareer);
        m_headicon.MakePixelPerfect();
        m_txtName.text = cre.m_createRoleName;
        m_txtAlreadyReceive.text = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.AlreadyReceive), cre.m_takenNumber, cre.m_sendNumber);

        // Target type 1 selects the world title; any other value selects the legion title.
        m_titleName.text = cre.m_targetType != 1 ? Locale.TextManager.GetText_S(Locale.TextDef.legionRedPacket) : Locale.TextManager.GetText_S(Locale.TextDef.worldRedPacket);
        m_txtMessage.text = cre.m_luckContent;

        int index = 0;

        // Destroy is deferred until the end of the frame, so childCount stays fixed during this
        // loop and every old row is visited.
        for (index = 0; index < m_ListParent.transform.childCount; index++)
        {
            UnityEngine.Object.Destroy(m_ListParent.transform.GetChild(index).gameObject);
        }

        // A null taken list leaves the grid empty once the old rows are cleared.
        if (cre.m_takenList == null)
            return;

        int pos = 0;

        for (index = 0; index < cre.m_takenList.Count; index++)
        {
            GameObject go = NGUITools.AddChild(m_ListParent, m_rankCloneItem);
            if (go != null)
            {
                go.name = index.ToString();
                go.SetActive(true);
                // Take time is a count of seconds added to GameTime.beginAt, then formatted as
                // year, month, day, hour and minute.
                go.transform.FindChild("0").GetComponent<UILabel>().text = GameTime.GetTimeYMDHM(GameTime.beginAt.AddSeconds(cre.m_takenList[index].m_takeTime));
                go.transform.FindChild("1").GetComponent<UILabel>().text = cre.m_takenList[index].m_takeName.ToString();
                go.transform.FindChild("2").GetComponent<UILabel>().text = cre.m_takenList[index].m_takeMoney.ToString();

                // pos counts only rows actually created, so a failed AddChild leaves no gap in the
                // column.
                go.transform.localPosition = new Vector3(3, -pos * spaceIng, 0);
                pos++;
            }
        }
    }

    /// <summary>
    /// Clears the rows built by InitPanelInfo when the panel is destroyed, using the same deferred
    /// Destroy loop.
    /// </summary>
    protected override void OnPreDestroy()
    {
        for (int index = 0; index < m_ListParent.transform.childCount; index++)
        {
            UnityEngine.Object.Destroy(m_ListParent.transform.GetChild(index).gameObject);
        }

    }
}
