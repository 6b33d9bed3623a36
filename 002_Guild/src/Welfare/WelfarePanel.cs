/*
 * Shows a welfare window with a scrolling list of buttons on one side and one content page at a
 * time, each button bound to a WelfareInfo from WelfareManager. Awake maps each WelfareType to the
 * component that drives its page, and ResetUI(false) rebuilds the content configs. Open then calls
 * ToPage, which builds the button list and calls OnClickWelfare. OnClickWelfare finds or clones
 * the page under Content, attaches the mapped component and hides the other recorded pages. Other
 * code reaches live pages through GetScript, which returns a component only after its page has
 * been shown, and refreshes button visuals through ChangeCheckState.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Common;
using Protocol;
using Network.Messages;
namespace Welfare
{
    public class WelfarePanel : UIScene
    {
        /// <summary>
        /// Links one welfare type and parameter to the name of its page under Content and an
        /// optional template to clone it from. Once the page has been shown, m_content holds the
        /// page object itself.
        /// </summary>
        private class TContentConfig
        {
            /// <summary>
            /// Second key used together with m_type; operator-activity entries store their exchange
            /// type here, and every other entry keeps 0.
            /// </summary>
            public int m_param = 0;
            public GameObject m_content = null;
            public WelfareType m_type;
            public string m_name = string.Empty;
            public string m_template = string.Empty; 

            /// <summary>
            /// 初始化
            /// </summary>
            /// <param name="type">枚举</param>
            /// <param name="name">UI名字,也用来寻找实例化的UI</param>
            /// <param name="template">模板路径,用来查找模板</param>
            /// <param name="param">匹配参数</param>
            public TContentConfig(WelfareType type, string name, string template, int param = 0)
            {
                m_name = name;
                m_template = template;
                m_content = null;
                m_type = type;
                m_param = param;
            }
        }

        // 类型对应UI
        Dictionary<WelfareType, Type> m_types = new Dictionary<WelfareType, Type>();
        // UI地址
        List<TContentConfig> m_contents = new List<TContentConfig>();

        /// <summary>
        /// Read when a button is built: 0 keeps the usual conditions for the mobile-bind button,
        /// 1 shows it and 2 hides it.
        /// </summary>
        public static uint showByCommand_mobileBind = 0; // 手机绑定（通过外部命令控制） 0:按照以往流程， 1:开启显示， 2:关闭显示

        /// <summary>
        /// Returns null and does nothing when SinglePanelMgr has no panel instance. Otherwise it
        /// switches to the requested page, and the default Undefine rebuilds the list and opens the
        /// first visible entry.
        /// </summary>
        public static WelfarePanel Open(WelfareType type = WelfareType.Undefine)
        {
            WelfarePanel instance = Singleton<SinglePanelMgr>.Instance.WelfarePanel;
            if (instance != null)
            {
                instance.ToPage(type);
            }
            return instance;
        }

        void Awake()
        {
            // The 3D camera opened here is closed again in OnPreDestroy.
            Singleton<UIManager>.Instance.OpenCamera(Common.CameraType.ThreeD);
            // Runs before ResetUI, which reads WelfareManager's operator-activity list in
            // InitConfig.
            Singleton<WelfareManager>.Instance.RefreshOperatorAct();

            // Each type maps to one component class; GetScript does the reverse lookup and takes
            // the first type whose class matches.
            m_types.Add(WelfareType.EveryDay, typeof(NewEveryDayPanel));
            m_types.Add(WelfareType.SevenDay, typeof(SevenDayPanel));
            m_types.Add(WelfareType.MobileBind, typeof(MobileBind));
            m_types.Add(WelfareType.FriedsLottery, typeof(LuckyCoinWelfare));
            m_types.Add(WelfareType.MonthCard, typeof(RechargeMonthCard));
            m_types.Add(WelfareType.RechargeDay, typeof(RechargeDay));
            m_types.Add(WelfareType.LeavedExp, typeof(LeavedExp));
            m_types.Add(WelfareType.ResUpdate, typeof(ResUpdateReward));
            m_types.Add(WelfareType.GrowGift, typeof(GrowGift));
            m_types.Add(WelfareType.OnlineReward, typeof(OnlineRewardPanel));
            m_types.Add(WelfareType.LevelReward, typeof(LevelRewardPanel)); 
            m_types.Add(WelfareType.SevendayTarget, typeof(SevendayTargetPanel));
            // All operator activities share one component class, so their pages are told apart
            // only by param, which OnClickWelfare sets on the component.
            m_types.Add(WelfareType.OperatorActivity, typeof(OperatorActivity));

            Transform t = transform.FindChild("Anchor/Offset/CloseButton");
            UIEventListener.Get(t.gameObject).onClick = delegate(GameObject _go) {
                Singleton<UIManager>.Instance.CloseScene(this, true);
            };
            // false rebuilds only the content configs; the button list is built later, when Open
            // calls ToPage.
            ResetUI(false);
        }
        protected override void OnPreDestroy()
        {
            Singleton<UIManager>.Instance.CloseCamera(Common.CameraType.ThreeD);
        }

        /// <summary>
        /// 获取某个特定参数特定类型的面板脚本
        /// </summary>
        public T GetScript<T>(int param = 0) where T : MonoBehaviour
        {
            // Undefine stays as the key when T is not mapped to any type.
            WelfareType type = WelfareType.Undefine;
            using (var it = m_types.GetEnumerator())
            {
                KeyValuePair<WelfareType, Type> v;
                while (it.MoveNext())
                {
                    v = it.Current;
                    if (v.Value == typeof(T))
                    {
                        type = v.Key;
                        break;
                    }
                }
            }                

            // m_content is filled in by OnClickWelfare, so this returns null before a page has
            // been shown once, and again after ResetUI recreates the configs.
            TContentConfig config = m_contents.Find(
                (o) =>
                {
                    return o.m_type == type && o.m_param == param;
                });
            // Uses UnityEngine.Object's bool conversion, so a destroyed page also counts as
            // missing.
            if (config.m_content)
            {
                return config.m_content.GetComponent<T>();
            }
            else
            {
                return null;
            }
        }

        List<WelfareInfo> m_dailyInfo;

        UIScrollView scroll; // 按钮列表滚动框
        int m_itemHeight = 75; // 按钮列表每个按钮高度

        public ResUpdateReward resUpdateReward
        {
            get
            {
                // The default param 0 selects the fixed, non-operator entry of that type.
                return GetScript<ResUpdateReward>();
            }
        }

        public RechargeMonthCard monthCard
        {
            get
            {
                return GetScript<RechargeMonthCard>();
            }
        }

        /// <summary>
        /// Rebuilds m_contents from scratch, which drops every m_content reference; pages that were
        /// already created stay under Content and are found again by name.
        /// </summary>
        void InitConfig()
        {
            m_dailyInfo = Singleton<WelfareManager>.Instance.m_dailyInfo;
            m_contents.Clear();
            // Fixed entries carry no template path, so their pages are located by m_name among
            // Content's children.
            m_contents.Add(new TContentConfig(WelfareType.EveryDay, "NewEveryDay", string.Empty));
            m_contents.Add(new TContentConfig(WelfareType.SevenDay, "SevenDay", string.Empty));
            m_contents.Add(new TContentConfig(WelfareType.MobileBind, "MobileCheck", string.Empty));
            m_contents.Add(new TContentConfig(WelfareType.FriedsLottery, "FriendsLottery", string.Empty));
            m_contents.Add(new TContentConfig(WelfareType.MonthCard, "MonthCard", string.Empty));
            m_contents.Add(new TContentConfig(WelfareType.RechargeDay, "RechargeDay", string.Empty)); 
            m_contents.Add(new TContentConfig(WelfareType.LeavedExp, "LeavedExp", string.Empty));
            m_contents.Add(new TContentConfig(WelfareType.ResUpdate, "ResUpdate", string.Empty));
            m_contents.Add(new TContentConfig(WelfareType.GrowGift, "GrowingGift", string.Empty));
            m_contents.Add(new TContentConfig(WelfareType.OnlineReward, "OnlineReward", string.Empty));
            m_contents.Add(new TContentConfig(WelfareType.LevelReward, "LevelReward", string.Empty));
            m_contents.Add(new TContentConfig(WelfareType.SevendayTarget, "SevendayTarget", string.Empty));

            // Collects each distinct exchange type once, in first-seen order. For example,
            // activities with types 3, 3 and 5 give [3, 5], and so the entries OptAct_3 and
            // OptAct_5 with params 3 and 5, each cloned from the OptActivity template when first
            // opened.
            List<int> operatorActs = new List<int>();
            List<GS2U_OperateAct_Exchange> optActs = Singleton<WelfareManager>.Instance.m_operatorActivity;
            for (int i = 0; i < optActs.Count; i++)
            {
                if (!operatorActs.Exists((t) => { return t == optActs[i].m_exchangeType; }))
                {
                    operatorActs.Add((int)optActs[i].m_exchangeType);
                }
            }
            for (int i = 0; i < operatorActs.Count; ++i)
            {
                m_contents.Add(new TContentConfig(WelfareType.OperatorActivity, "OptAct_"+operatorActs[i], "Anchor/Offset/Template/OptActivity",operatorActs[i]));
            }
        }

        // 创建打开面板的按钮
        GameObject InitDailyList()
        {
            // The first child of ChangeButton is both the first button and the template that is
            // cloned for extra buttons.
            Transform content = transform.FindChild("Anchor/Offset/ChangeButton");
            Transform item = content == null ? null : content.GetChild(0);
            if (content == null || item == null)
            {
                return null;
            }
            int num = 0;
            m_dailyObj.Clear();
            scroll = content.GetComponent<UIScrollView>();
            UISprite back = item.FindChild("Background").GetComponent<UISprite>();
            // Row spacing is the template background's height plus a 3-pixel gap, so a 72-high
            // background gives 75, the same as the default.
            m_itemHeight = back.height + 3;
            for (; num < m_dailyInfo.Count; num++)
            {
                GameObject obj = null;
                // Existing children are reused by index and only the missing ones are cloned, so
                // rebuilding does not pile up duplicate buttons.
                if (num < content.childCount)
                {
                    obj = content.GetChild(num).gameObject;
                }
                else
                {
                    obj = NGUITools.AddChild(content.gameObject, item.gameObject);
                }
                // The name is the type plus the param when it is positive. For example,
                // OperatorActivity with param 5 becomes OperatorActivity5, while param 0 gives
                // just the type name.
                obj.name = m_dailyInfo[num].type.ToString()+(m_dailyInfo[num].param>0?m_dailyInfo[num].param.ToString():string.Empty);
                obj.SetActive(true);
                UILabel label = obj.transform.FindChild("Label").GetComponent<UILabel>();
                if (label)
                {
                    label.text = m_dailyInfo[num].name;
                }
                UIEventListener e = UIEventListener.Get(obj);
                e.onClick = OnClickWelfare;
                // OnClickWelfare reads this parameter back to know which page to open. m_dailyObj
                // is filled with Add keyed by id, so two infos with the same id would throw
                // ArgumentException.
                e.parameter = m_dailyInfo[num];

                // 初始化obj
                m_dailyObj.Add(m_dailyInfo[num].id, new DailyObj(m_dailyInfo[num], obj.transform));
            }
            // Hides buttons left over from a longer earlier list.
            for (; num < content.childCount; num++)
            {
                content.GetChild(num).gameObject.SetActive(false);
            }
            // Positions, colors and selects the visible buttons, then returns the first visible
            // one, or null when none is visible.
            return UpdateDailyList(true); // 初始化时是显示第一个
        }

        // 更新按钮列表中每个按钮，并返回第一个按钮。
        private Dictionary<int, DailyObj> m_dailyObj = new Dictionary<int, DailyObj>(); // 已经显示的小按钮
        /// <summary>
        /// Caches one button's child widgets and decides once, in the constructor, whether the
        /// button is visible. UpdateDailyList keeps reusing that decision until InitDailyList
        /// creates new objects.
        /// </summary>
        class DailyObj
        {
            public bool isShow; // 是否显示这个按钮（可能需要开启集市， 获得vip之类的功能才会显示）
            public Transform btnTrs; // 按钮
            public GameObject vfxObj; // 特效
            public UISprite backSpr; // 背景（会变颜色）
            public UISprite highSpr; // 高亮
            public UILabel label; // 字
            public WelfareInfo data; // 数据

            public DailyObj(WelfareInfo info, Transform self)
            {
                data = info;
                btnTrs = self;
                vfxObj = btnTrs.FindChild("Vfx").gameObject;
                backSpr = btnTrs.Find("Background").GetComponent<UISprite>();
                highSpr = btnTrs.Find("HighSprite").GetComponent<UISprite>();
                label = btnTrs.Find("Label").GetComponent<UILabel>();
                isShow = MainMenuPanel.IsMenuActive(info.openconditions, info.parameter)
                        && info.showType != WelfareShowType.NoShow;
                switch (info.type)
                {
                    case WelfareType.MobileBind:
                        // The command flag overrides the normal result: 1 shows the button even
                        // under NoShow, 2 hides it, and 0 keeps isShow as computed.
                        isShow = showByCommand_mobileBind == 1 || (isShow && showByCommand_mobileBind == 0);
                        break;
                    case WelfareType.SevenDay:
                        // The seven-day button also needs WelfareManager to report that it should
                        // be shown.
                        isShow = isShow && Singleton<WelfareManager>.Instance.NeedShowSevenDay();
                        break;

                }
            }
        }
        /// <summary>
        /// Walks m_dailyInfo in order, so buttons keep that order; entries without a DailyObj are
        /// skipped.
        /// </summary>
        GameObject UpdateDailyList(bool isFirst)
        {
            GameObject first = null;
            int count = 0;
            for (int i = 0; i < m_dailyInfo.Count; i++)
            {
                DailyObj obj = null;
                if (m_dailyObj.TryGetValue(m_dailyInfo[i].id, out obj))
                {
                    WelfareInfo config = m_dailyInfo[i];
                    obj.btnTrs.gameObject.SetActive(obj.isShow);
                    if (!obj.isShow)
                    {
                        continue;
                    }

                    if (first == null)
                    {
                        first = obj.btnTrs.gameObject;
                    }
                    // GrayShow dims the button. NoShow reaches this point only for a mobile-bind
                    // button forced on by the command flag, and it is dimmed too.
                    Color color = config.showType != WelfareShowType.GrayShow && config.showType != WelfareShowType.NoShow
                        ? Color.white : Color.gray;

                    obj.backSpr.color = color;
                    obj.highSpr.color = color;
                    obj.label.color = color;
                    // Only visible buttons advance count, so hidden ones leave no gap; with a row
                    // height of 75, the third visible button sits at y = -150.
                    obj.btnTrs.localPosition = new Vector3(0, -count * m_itemHeight);

                    // 如果是第一个就设置选中，而且非第一个的选中都要根据原本状态设置选不选中
                    if (isFirst)
                    {
                        // On a fresh list only the first visible button is selected and
                        // highlighted. Otherwise each button keeps its toggle state and the
                        // highlight follows it.
                        obj.btnTrs.GetComponent<UIToggle>().value = count == 0 ? true : false;
                        obj.highSpr.alpha = count == 0 ? 1 : 0;
                    }
                    else
                    {
                        obj.highSpr.alpha = obj.btnTrs.GetComponent<UIToggle>().value ? 1 : 0;
                    }
                    
                    // 特效
                    obj.vfxObj.SetActive(config.showType == WelfareShowType.ShowAndVfx && config.needVfx);
                    count++;
                }
            }
            if (isFirst)
            {
                // Scrolls back to the top after a rebuild and keeps dragging enabled even when all
                // buttons fit.
                scroll.ResetPosition();
                scroll.disableDragIfFits = false; 
            }
            return first;
        }

        /// <summary>
        /// 重置界面
        /// </summary>
        /// <param name="needSelFist">是否初始化按钮列表并且显示第一个界面</param>
        public void ResetUI(bool needSelFist = true)
        {
            // The DailyObj entries point at buttons of the old list, so they are dropped before
            // the configs and list are rebuilt.
            m_dailyObj.Clear(); //清空以后打开的面板按钮
            Transform content = transform.FindChild("Anchor/Offset/Content");
            for (int i = 0; i < content.childCount; i++)
            {
                // Hides every page, so nothing from the previous state stays visible until a
                // button is clicked.
                content.GetChild(i).gameObject.SetActive(false); // 关闭所有显示的内容
            }
            InitConfig();
            if (needSelFist)
            {
                GameObject go = InitDailyList(); // 先生成按钮列表，会返回第一个打开的按钮
                // go is null when no button is visible, and OnClickWelfare then does nothing.
                OnClickWelfare(go);
            }
        }

        /// <summary>
        /// 改变签到奖励状态
        /// </summary>
        public void SevenDayCheckState(int index, CheckState state)
        {
            var result = GetScript<SevenDayPanel>();
            // Only days 1 to 7 are forwarded, and only once the seven-day page exists.
            if (index >= 1 && index <= 7 && result != null)
            {
                result.ChangeBtnState(index, state);
            }
        }

        /// <summary>
        /// 改变福利按钮状态
        /// </summary>
        public void ChangeCheckState(WelfareInfo info)
        {
            if (info == null)
            {
                return;
            }
            // Each case refreshes the matching page only if it has been created; EveryDay needs
            // nothing here.
            switch (info.type)
            {
                case WelfareType.EveryDay:
                    break;
                case WelfareType.MobileBind:
                    MobileBind mb = GetScript<MobileBind>();
                    if (mb)
                    {
                        mb.ChangeBtnState();
                    }
                    break;
                case WelfareType.LeavedExp:
                    LeavedExp sr = GetScript<LeavedExp>();
                    if (sr)
                    {
                        sr.UpdateLeavedInfo();
                    }
                    break;
                default:
                    break;
            }
            // false keeps the current selection while recoloring buttons and effects. Visibility
            // is not recomputed, because the cached DailyObj values are reused.
            UpdateDailyList(false);
        }
        /// <summary>
        /// 充值返利数据变化
        /// </summary>
        public void RechargeDailyChange(DayOfWeek day, uint rechargeMoney, uint getReward)
        {
            RechargeDay rd = GetScript<RechargeDay>();
            if (rd)
            {
                rd.SetRechargeInfo(day, rechargeMoney, getReward);
            }
        }

        /// <summary>
        /// 切换到制定的页面
        /// </summary>
        public void ToPage(WelfareType page, int param = 0)
        {
            if (page == WelfareType.Undefine)
            {
                GameObject go = InitDailyList(); // 先生成按钮列表，会返回第一个打开的按钮
                OnClickWelfare(go);
            }
            else
            {
                // The list is built only when it is empty, so an existing list keeps its current
                // buttons.
                if (m_dailyObj.Count == 0)
                {
                    InitDailyList();
                }

                // Matches on both type and param, so an operator activity is reached by its
                // exchange type. Hidden buttons have a DailyObj too and can match; if nothing
                // matches, the current page stays.
                foreach (DailyObj obj in m_dailyObj.Values)
                {
                    if (obj.data.type == page && obj.data.param == param && obj.btnTrs != null)
                    {
                        UIToggle toggle = obj.btnTrs.GetComponent<UIToggle>();
                        if (toggle != null)
                        {
                            // Setting the toggle by hand makes the list show the same selection as
                            // a real click.
                            toggle.SetValue(true);
                        }
                        OnClickWelfare(obj.btnTrs.gameObject);
                        break;
                    }
                }
            }
        }      

        void OnClickWelfare(GameObject go)
        {
            // A null button comes from an empty or missing button list.
            if (go == null)
                return;
            UIEventListener listener = go.GetComponent<UIEventListener>();
            WelfareInfo info = (WelfareInfo)listener.parameter;
            if (info != null)
            {
                // 按类型和参数查找对应的内容配置
                TContentConfig tCfg = null;
                // Finds the config by type and param, the same key that GetScript uses.
                if ((tCfg = m_contents.Find((o) => { return info.type == o.m_type && info.param == o.m_param; })) != null)
                {
                    Transform contents = transform.FindChild("Anchor/Offset/Content");
                    // A page created earlier is found again by the name it was given below.
                    Transform content = contents.FindChild(tCfg.m_name); // 查找曾经出现的UI（是一个父级UI）
                    Transform templateT = null;
                    if (content == null)
                    {
                        if ((templateT = transform.FindChild(tCfg.m_template)) != null)
                        {
                            // 如果没有找到就先实例化UI
                            content = NGUITools.AddChild(contents.gameObject, templateT.gameObject).transform;
                            // Renaming the clone to m_name lets later clicks, and later ResetUI
                            // cycles, find it instead of cloning again.
                            content.name = tCfg.m_name;
                        }
                    }
                    if (content != null)
                    {
                        // 初始化对应UI上的脚本
                        Type type = typeof(Component);
                        if (m_types.TryGetValue(info.type, out type))
                        {
                            // The mapped component is added only once, and later clicks reuse it.
                            Component com = content.GetComponent(type);
                            if (com == null)
                            {
                                com = content.gameObject.AddComponent(type);
                            }
                            if (info.type == WelfareType.OperatorActivity)
                            {
                                OperatorActivity oa = com as OperatorActivity;
                                // The operator-activity component learns which exchange type to
                                // show from the button's param.
                                oa.type = info.param;
                            }
                        }
                        tCfg.m_content = content.gameObject;
                    }

                    // Shows only the chosen page among configs that have a page; pages not
                    // recorded since the last InitConfig stay hidden, as ResetUI left them.
                    for (int i = 0; i < m_contents.Count; i++)
                    {
                        if(m_contents[i].m_content != null)
                        m_contents[i].m_content.SetActive(content.gameObject == m_contents[i].m_content);
                    }
                }
            }
        }
    }
}
