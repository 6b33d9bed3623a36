/*
 * Fills and positions a tooltip for one rune. Awake looks up every child widget once and wires the
 * close, melt and recast clicks. SetInfo then fills the labels from the static rune table and the
 * RuneInfo instance, and lays out the attribute rows from top to bottom. It does this by advancing
 * the shared running offset panelY, which SetInfoValue and ShowSuiteInfo also read and bump, so
 * those helpers only work inside a SetInfo call made after Awake. The background height, button
 * positions and screen placement all come from the final panelY. The melt and recast handlers use
 * the stored rune UID to switch the rune panel's mode and send a U2GS_RuneEmbedOff message before
 * closing.
 */
using Common;
using Database;
using Network;
using Network.Messages;
using Rune;
using System;
using System.Collections.Generic;
using UnityEngine;
using Locale;

/// <summary>
/// 符石tips
/// </summary>
public class RuneTips : UIScene
{
    /// <summary>
    /// Vertical gap added after every attribute row in SetInfoValue, in the same local units as
    /// panelY.
    /// </summary>
    const float SPACE = 1f;
    //=====界面 组件变量====================
    private UISprite spBg;                          // 背景
    private UILabel lblName;                        // 名字
    private UILabel lblType;                        // 类型
    private UILabel lblLevel;                       // 等级
    private UILabel lblQuality;                     // 品质
    private UILabel lblEquipLevel;                  // 穿戴等级
    private UILabel lblForce;                       // 评分
    private UILabel lblDesc;                        // 描述
    private UISprite spIcon;                        // 图标
    private UISprite spQuality;                     // 品质
    private GameObject goLock;                      // 绑定
    private GameObject goIsDress;                   // 是否已装备
    private Transform transAttribute;               // 属性面板

    /// <summary>
    /// 属性滚动面板
    /// </summary>
    private Transform transTxtBasePage;        // 底层属性文本
    private Transform transTxtRandomPage;        // 随机属性文本
    private Transform transTxtSuitePage;        // 套装属性文本

    /// <summary>
    /// 装备评分
    /// </summary>
    private Transform transEquipForce;              // 评分面板

    /// <summary>
    /// 底部
    /// </summary>
    private Transform transBtnMelt;                 // 融化按钮
    private Transform transBtnCast;                 // 重铸按钮

    /// <summary>
    /// 属性面板prefab
    /// </summary>
    private GameObject goInfoPrefab;
    /// <summary>
    /// These three point into the hidden template itself, not into any clone; SetInfoValue writes
    /// into them just before cloning, so each clone copies the text current at that moment.
    /// </summary>
    private UILabel lblInfoName;
    private UILabel lblInfoValue;
    private UISprite spInfoSign;
    /// <summary>
    /// Rows cloned by SetInfoValue; destroyed and cleared at the start of each SetInfo so a
    /// repeated call does not stack old rows under new ones.
    /// </summary>
    private List<GameObject> listGoAttInfoClone = new List<GameObject>();

    /// <summary>
    /// Running downward offset used for layout: positive values grow downward and are applied as y
    /// = -panelY, first in Attribute's local space and, after the conversion in SetInfo, in the
    /// tooltip root's space.
    /// </summary>
    float panelY;                                           // 面板要到的高度

    /// <summary>
    /// Kept from the last SetInfo because the click handlers only receive the clicked GameObject.
    /// </summary>
    private UInt64 runeUID;

    //=====初始化=========================
    void Awake()
    {
        Transform trans = transform;

        // 赋值信息
        spBg = trans.FindChild("Background").GetComponent<UISprite>();
        lblName = trans.FindChild("Top/Name").GetComponent<UILabel>();
        lblType = trans.FindChild("Top/Type").GetComponent<UILabel>();
        lblLevel = trans.FindChild("Top/Level").GetComponent<UILabel>();
        lblQuality = trans.FindChild("Top/Quality").GetComponent<UILabel>();
        lblEquipLevel = trans.FindChild("Top/EquipLevel").GetComponent<UILabel>();
        lblForce = trans.FindChild("EquipForce/Force").GetComponent<UILabel>();
        lblDesc = trans.FindChild("Desc").GetComponent<UILabel>();

        spIcon = trans.FindChild("Top/ItemPic").GetComponent<UISprite>();
        spQuality = trans.FindChild("Top/ItemPic/SpQuality").GetComponent<UISprite>();
        goLock = trans.FindChild("Top/Lock").gameObject;
        goIsDress = trans.FindChild("Top/IsDress").gameObject;
        transAttribute = trans.FindChild("Attribute");

        transTxtBasePage = trans.FindChild("Attribute/TxtBasePage");
        transTxtBasePage.GetComponent<UILabel>().text = TextManager.GetText_S(TextDef.tips_baseAttribute);  //"基本属性";
        transTxtRandomPage = trans.FindChild("Attribute/TxtRandomPage");
        transTxtRandomPage.GetComponent<UILabel>().text = TextManager.GetText_S(TextDef.tips_addAttribute);  //"随机属性";
        transTxtSuitePage = trans.FindChild("Attribute/TxtSuitePage");
        transTxtSuitePage.GetComponent<UILabel>().text = TextManager.GetText_S(TextDef.tips_suitAttribute);  //"图钉属性";

        transEquipForce = trans.FindChild("EquipForce");

        // The Info child is a row template; it stays hidden so only its clones show.
        goInfoPrefab = trans.FindChild("Attribute/Info").gameObject;
        goInfoPrefab.SetActive(false);
        lblInfoName = trans.FindChild("Attribute/Info").GetComponent<UILabel>();
        lblInfoValue = trans.FindChild("Attribute/Info/Value").GetComponent<UILabel>();
        spInfoSign = trans.FindChild("Attribute/Info/Sign").GetComponent<UISprite>();


        transBtnMelt = trans.FindChild("BtnMelt");
        transBtnCast = trans.FindChild("BtnCast");

        UIEventListener.Get(trans.Find("ButtonClose").gameObject).onClick += OnClose;
        UIEventListener.Get(transBtnMelt.gameObject).onClick += OnBtnMeltClick;
        UIEventListener.Get(transBtnCast.gameObject).onClick += OnBtnCastClick;
        // Clicking the tooltip root also closes it; its BoxCollider is re-centred at the end of
        // SetInfo.
        UIEventListener.Get(gameObject).onClick += OnClose;
    }

    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="clickObj"></param>
    /// <param name="ri"></param>
    public void SetInfo(GameObject clickObj, RuneInfo ri, bool showBtn)
    {
        runeUID = ri.m_runeUID;
        // Melt and recast buttons are shown or hidden together, and showBtn also decides the extra
        // background height further down.
        transBtnMelt.gameObject.SetActive(showBtn);
        transBtnCast.gameObject.SetActive(showBtn);
        // --基本信息-------
        //装备名字
        Database.Rune data = Database.Rune.Get((int)ri.m_runeID);
        // One quality colour is shared by the name and quality labels.
        Color quaColor = Goods.GoodsValue.GetColor(data.quality);

        lblName.text = data.Name;
        lblName.color = quaColor;
        lblType.text = Rune.RuneManager.GetRuneSubTypeTex(data.Subtype);       //类型
        lblLevel.text = ri.m_level.ToString();      //等级
        lblQuality.text = Rune.RuneManager.GetQualityTex(data.quality);   //品质
        lblQuality.color = quaColor;
        lblEquipLevel.text = data.EquipLevel.ToString();
        lblForce.text = RuneManager.Instance.GetRuneInfoPower(ri).ToString();
        lblDesc.text = data.Description;      //描述

        //ICON
        UIResourPath.SetAllIcon(ResourceType.Rune, spIcon, data.Icon.ToString());
        // Quality 0 gets no frame sprite; any other value picks a sprite named from it, e.g.
        // quality 3 gives "Gridbak_3".
        if (data.quality == 0)
        {
            spQuality.spriteName = string.Empty;
        }
        else
        {
            UIResourPath.SetAllSprite(ResourceType.Public, spQuality, "Gridbak_" + data.quality);
        }

        //绑定
        goLock.SetActive(ri.m_isBind);
        //穿戴
        goIsDress.SetActive(ri.m_pos != 0);

        // --属性信息-------
        for (int i = 0; i < listGoAttInfoClone.Count; i++)
        {
            // DestroyImmediate removes the old rows at once, before new clones are added in the
            // same frame.
            UnityEngine.Object.DestroyImmediate(listGoAttInfoClone[i]);
        }
        listGoAttInfoClone.Clear();

        // Layout starts 25 units past the base heading's y; e.g. with the heading at y 0, panelY
        // is 25 and the first row sits at y -25.
        panelY = transTxtBasePage.localPosition.y + 25f;
        //基础属性
        if (ri.m_baseProps != null)
        {
            for (int i = 0; i < ri.m_baseProps.Count; i++)
            {
                // Each base property is looked up by its id, and its value is formatted with
                // calcType 1 passed as a boolean flag.
                BattlePropInfo data_baseProp = BattlePropInfo.Get((int)ri.m_baseProps[i].m_prop);
                string attValue = UIData.GetAttributrInfo(data_baseProp.display, ri.m_baseProps[i].m_value, ri.m_baseProps[i].m_calcType == 1);
                SetInfoValue(data_baseProp.desc, attValue, Color.white, false);

            }
            // The extra 5-unit gap is added only when a base block was drawn.
            panelY += 5f;
        }

        Vector3 vec3 = transTxtRandomPage.localPosition;
        // The random heading is moved to the current offset even when it is hidden just below.
        transTxtRandomPage.localPosition = new Vector3(vec3.x, -panelY, vec3.z);
        if (ri.m_randProps != null)
        {
            transTxtRandomPage.gameObject.SetActive(true);
            // Reserves 25 units for the random heading before its rows.
            panelY += 25f;
            //随机属性
            for (int i = 0; i < ri.m_randProps.Count; i++)
            {
                // Random properties wrap the actual property one level deeper, in m_prop.
                BattlePropInfo data_rrandomProp = BattlePropInfo.Get((int)ri.m_randProps[i].m_prop.m_prop);
                string random_attValue = UIData.GetAttributrInfo(data_rrandomProp.display, ri.m_randProps[i].m_prop.m_value, ri.m_randProps[i].m_prop.m_calcType == 1);
                SetInfoValue(data_rrandomProp.desc, random_attValue, Color.white,false);



            }
        }
        else
        {
            transTxtRandomPage.gameObject.SetActive(false);
        }

        //套装属性
        ShowSuiteInfo(data, ri);
        // Converts from Attribute's local space to the root's, since the force panel is not under
        // Attribute; e.g. Attribute at y -100 and panelY 200 gives 300, then 320 after the gap, so
        // EquipForce lands at y -320.
        panelY -= (transAttribute.localPosition.y);
        panelY += 20f;
        vec3 = transEquipForce.localPosition;
        transEquipForce.localPosition = new Vector3(vec3.x, -panelY, vec3.z);
        // Reserves 25 units for the force row whether or not a description follows.
        panelY += (25f);
        //描述
        if (!string.IsNullOrEmpty(lblDesc.text))
        {
            vec3 = lblDesc.transform.localPosition;
            lblDesc.transform.localPosition = new Vector3(vec3.x, -panelY, vec3.z);
            // A non-empty description pushes everything below it down by the label's rendered
            // height.
            panelY += lblDesc.height;
        }

        // 底部按钮
        vec3 = transBtnMelt.localPosition;
        // Both buttons share one row 35 units below the content.
        transBtnMelt.localPosition = new Vector3(vec3.x, -panelY - 35f, vec3.z);
        vec3 = transBtnCast.localPosition;
        transBtnCast.localPosition = new Vector3(vec3.x, -panelY - 35f, vec3.z);

        // Background height is the content height truncated to int plus 70 with buttons or 10
        // without; e.g. panelY 320.6 with buttons gives 390.
        spBg.height = (int)panelY + (showBtn ? 70 : 10);

        // 定位位置
        TipsSet.SetPos(clickObj, transform, spBg);

        // 修改整个的触碰盒中心
        BoxCollider box = GetComponent<BoxCollider>();
        // Offsets the collider by minus the tooltip's local position, so after SetPos has moved
        // the tooltip the collider's centre sits back at the parent's origin.
        box.center = -transform.localPosition;
    }

    /// <summary>
    /// 套装属性
    /// </summary>
    /// <param name="r"></param>
    /// <param name="ri"></param>
    private void ShowSuiteInfo(Database.Rune r, RuneInfo ri)
    {
        List<RuneSuite> rSuite = RuneSuite.GetById(r.property_suite_id);
        // No suite rows: the heading is hidden and panelY is left unchanged.
        if (rSuite == null || rSuite.Count == 0)
        {
            transTxtSuitePage.gameObject.SetActive(false);
            return;
        }
        //属性和重铸的双空行影响
        if (ri.m_randProps != null)
        {
            // The extra 5-unit gap is added only when a random block was drawn above.
            panelY += 5f;
        }
        Vector3 vec3 = transTxtSuitePage.localPosition;
        transTxtSuitePage.localPosition = new Vector3(vec3.x, -panelY, vec3.z);
        transTxtSuitePage.gameObject.SetActive(true);
        panelY += (25f);

        for (int i = 0; i < rSuite.Count; i++)
        {
            // Each suite tier starts with a green header row holding only its count, e.g. Num 2
            // gives "2件" with an empty value.
            SetInfoValue(string.Format("{0}件", rSuite[i].Num.ToString()), string.Empty, Color.green,false);
            for (int j = 0; j < rSuite[i].Property.Count; j++)
            {
                // Each suite property is a triple: [0] property id, [1] value, [2] calcType, where
                // 1 is passed as the flag.
                BattlePropInfo data_baseProp = BattlePropInfo.Get(rSuite[i].Property[j][0]);
                string attValue = UIData.GetAttributrInfo(data_baseProp.display, rSuite[i].Property[j][1], rSuite[i].Property[j][2] == 1);
                SetInfoValue(data_baseProp.desc, attValue, Color.white, false);
            }
        }
    }

    /// <summary>
    /// 设置信息 和颜色
    /// </summary>
    private void SetInfoValue(string name, string value, Color color,bool isRecast)
    {
        // The template must be updated before AddChild below, because the clone copies the
        // template as it is.
        lblInfoName.text = name;
        lblInfoName.color = color;
        lblInfoValue.text = value;
        lblInfoValue.color = color;
        // isRecast only chooses the sign sprite; every call in this class passes false.
        UIResourPath.SetAllSprite(ResourceType.Public, spInfoSign, isRecast ? "Tg" : "abi_point");


        GameObject prefab = NGUITools.AddChild(transAttribute.gameObject, goInfoPrefab);
        listGoAttInfoClone.Add(prefab);

        prefab.SetActive(true);
        // Rows sit at x 0 under Attribute, at the current offset.
        prefab.transform.localPosition = new Vector3(0, -panelY, 0);

        // The offset advances by the template label's height plus SPACE; e.g. height 20 gives 21.
        panelY += lblInfoName.height + SPACE;
    }

    void OnClose(GameObject go)
    {
        UIManager.Instance.CloseScene(this, true);
    }

    void OnBtnMeltClick(GameObject go)
    {
        // Melt acts only while a RunePanel is open; mode 2 is passed with the stored UID, and the
        // tooltip closes either way.
        RunePanel rp = UIManager.Instance.FindUISceneByType<RunePanel>();
        if (rp)
        {
            rp.SwitchToMeltOrCast(2, runeUID);

            U2GS_RuneEmbedOff msg = new U2GS_RuneEmbedOff();
            msg.m_runeUIDs = new List<ulong>();
            msg.m_runeUIDs.Add(runeUID);
            Networker.Instance.SendMessage(msg);
        }
        OnClose(null);
    }

    void OnBtnCastClick(GameObject go)
    {
        RuneInfo ri = RuneManager.Instance.GetRuneInfo(runeUID);
        // Recast needs the rune to still be known to RuneManager and to have random properties;
        // otherwise a prompt is shown and the tooltip closes.
        if (ri == null || ri.m_randProps == null)
        {
            SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.rune_noRandProp), null, null, 0,
                                                  MsgPriority.Low, true);
            OnClose(null);
            return;
        }

        RunePanel rp = UIManager.Instance.FindUISceneByType<RunePanel>();
        if (rp)
        {
            // Same flow as melt, with mode 3.
            rp.SwitchToMeltOrCast(3, runeUID);

            U2GS_RuneEmbedOff msg = new U2GS_RuneEmbedOff();
            msg.m_runeUIDs = new List<ulong>();
            msg.m_runeUIDs.Add(runeUID);
            Networker.Instance.SendMessage(msg);
        }
        OnClose(null);
    }
}
