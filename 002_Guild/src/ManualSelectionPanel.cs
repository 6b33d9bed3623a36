/*
 * Builds a popup whose option buttons are created at run time. CreateBtn, or the static
 * CreateNewPanel which first clears the shared instance from SinglePanelMgr, clones a cached
 * button prefab under Anchor_Btn, stacks the clones vertically and wraps each in a Btn.
 * SetSizeOfBG then fits the background, title, close button and scroll clip to at most five rows.
 * Callers fill each Btn through SetButton. A button click runs a chain of timed coroutines that
 * invokes that button's callback and closes the panel, while a click on the background or close
 * button closes the panel at once.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Common.CommonHelper;
using Common;

//此选择面板是自动创建选择按钮
public class ManualSelectionPanel : UIScene
{
    /// <summary>
    /// Holds one spawned button's object, label and optional selection mark, plus the callback
    /// stored for its click.
    /// </summary>
    public class Btn
    {
        UnityEngine.GameObject m_btnObj;
        public UnityEngine.GameObject btnObj
        {
            get{
                return m_btnObj;}
            // A non-null object gets its click handler reset to the delayed close and its
            // associated data cleared, so a reused object carries no earlier handler or data.
            set{
                m_btnObj = value;
                if(m_btnObj != null)
                {
                    SetBtnDefaultFunc(m_btnObj);
                }
            }
        }
        public UILabel btnLabel;
        public Transform selection_BG;

        private UIEventListener.VoidDelegate m_callBackFunc;

        /// <summary>
        /// Resets onClick before adding the handler again, so repeated calls never stack handlers.
        /// A null callback or null data leaves the earlier stored value as it was. The toggle is
        /// touched only when CreateBtn found a selection_BG child for this button.
        /// </summary>
        public void SetButton(string msg, UIEventListener.VoidDelegate callBackFunc = null, object associateData = null, bool selected = false)
        {
            if(m_btnObj != null)
            {
			    UIEventListener.Get(m_btnObj).onClick = null;
                UIEventListener.Get(m_btnObj).onClick += CloseManualUpdatePanel_Wait;
                if(callBackFunc != null)
                    m_callBackFunc = callBackFunc;

                if (associateData != null)
                    UICustomDataHolder.Get(m_btnObj).data = associateData;

                if (selection_BG != null)
                {
                    UIToggle _toggle=m_btnObj.GetComponent<UIToggle>();
                    if (_toggle != null)
                        _toggle.value = selected;
                }
            }

            if (btnLabel != null)
                btnLabel.text = msg;
        }

        void SetBtnDefaultFunc(UnityEngine.GameObject go)
        {
            if (m_btnObj != null)
			{
				UIEventListener.Get(m_btnObj).onClick = null;
				UIEventListener.Get(m_btnObj).onClick += CloseManualUpdatePanel_Wait;
                UICustomDataHolder.Get(m_btnObj).data = null;
			}
        }

        private void CloseManualUpdatePanel_Wait(UnityEngine.GameObject go)
        {
            // Two nested UIHelps.DoFuncAfterFunc coroutines run on Common.Root.coro. The outer one
            // has no first action and 0.5 as its number, and its follow-up starts the inner one.
            // The inner one invokes the stored callback with this button's object and closes the
            // panel as its follow-up.
            Common.Root.coro.StartCoroutine(UIHelps.DoFuncAfterFunc(null, 0.5f, 
                                                                    ()=> 
                                                                    {
                Common.Root.coro.StartCoroutine(UIHelps.DoFuncAfterFunc(()=>
                                                                    {
                    if (m_callBackFunc != null)
                        m_callBackFunc.Invoke(m_btnObj);},3
                    ,()=>
                    {  
                        ManualSelectionPanel.CloseManualUpdatePanel(go);}
                    )
                                                                    );
                                                                    }
                                                                    )
                            );
        }
    }

    private const string msr_btnComponentPath = "UI/Panel/ManualSelectionPanel/Btn_Component"; 

    /// <summary>
    /// Row pitch: each button row adds 60 to the background height and moves the next button 60
    /// lower.
    /// </summary>
    private const int ms_picSize_x = 60;
    private const int ms_titleSize = 40;
    //BG距离标题的偏移
    private const int ms_topOffset = 10;
    //BG距离btn的偏移
    private const int ms_bottomOffset = 20;

    /// <summary>
    /// The background stops growing past this many rows. Any further buttons sit outside the clip
    /// region and are reached through the scroll view.
    /// </summary>
    private const int maxBtnCount = 5;

    static Vector2 ms_btnSize = new Vector2(160, 55);
    static Vector3 ms_labelLocalPos = new Vector3(0, 0, 0);

    private List<Btn> m_btns;
    private UIScrollView m_panelScrollView;
    public List<Btn> btns
    {
        get{
            return m_btns;
        }
    }
    private UISprite m_BG;
    private Transform m_Anchor_Btn;
    private Transform m_Title;
    private Transform m_CloseBtn;
    /// <summary>
    /// Supplies the button prefab, loaded synchronously by ResourcesManager. CreateBtn clones it
    /// for every button.
    /// </summary>
    private Common.CommonHelper.ContainerUtils.CacheDataByCommand<UnityEngine.GameObject> m_cacheBtnComponent;
    void Awake()
    {
        m_BG = UIHelps.GetComponentInChild<UISprite>(this.transform,"BG");
        // When the background is found, clicking it closes the panel, and the mask collider keeps
        // the covered area from passing clicks on.
        if(m_BG != null)
        {
            //遮盖部分不响应UI
            UIEventListener.Get(m_BG.gameObject).onClick = null;
            UIEventListener.Get(m_BG.gameObject).onClick += CloseManualUpdatePanel;
            Common.CommonHelper.UIHelps.CreateMaskCollider(m_BG.gameObject);
        }

        m_Anchor_Btn = this.transform.FindChild("Anchor_Btn");

        m_Title = this.transform.FindChild("Title");
        m_CloseBtn = this.transform.FindChild("closeBtn");
        if(m_CloseBtn != null)
		{
            UIEventListener.Get(m_CloseBtn.gameObject).onClick = btnCloseThisPanelHandler;
		}
        if(m_Title != null)
        {
            m_Title.localPosition = Vector3.up * CaculateTitleLocalPos_Y(0);
        }

        m_panelScrollView=UIHelps.GetComponentInChild<UIScrollView>(this.gameObject, "Anchor_Btn");

        // Created only when absent. OnPreDestroy releases it and sets it back to null.
        if (m_cacheBtnComponent == null)
        m_cacheBtnComponent = new Common.CommonHelper.ContainerUtils.CacheDataByCommand<UnityEngine.GameObject>(
            () => { return ResourcesManager.sharedInstance.SyncLoadUIAsset<UnityEngine.GameObject>(msr_btnComponentPath); }
            , () => { return true; });

        InitPanelFonts();
    }

    public void btnCloseThisPanelHandler(GameObject go)
    {
        Common.CommonHelper.UIHelps.CloseOpenedUIPanel<ManualSelectionPanel>();
    }

    void Start()
    {
        base.Start();
    }

    protected override void OnPreDestroy()
    {
        // Releases the prefab cache. Nulling it lets a later Awake build a fresh one.
        if (m_cacheBtnComponent != null)
        {
            m_cacheBtnComponent.Release();
            m_cacheBtnComponent = null;
        }
    }

    void InitPanelFonts()
    {
        SetTitle(Locale.TextManager.GetText_S(Locale.TextDef.FID_98269));
    }

    /// <summary>
    /// Destroys the spawned objects and clears the list in place, so a caller still holding the
    /// list returned by CreateBtn sees it empty.
    /// </summary>
    void ClearBtnObj()
    {
        if(m_btns != null)
        {
            m_btns.ForEach((_btn)=>{
                if(_btn != null)
                {
                    if(_btn.btnObj != null)
                        DestroyObject(_btn.btnObj);
                }
            });
            m_btns.Clear();
        }
    }

    /// <summary>
    /// Destroys the spawned button objects and drops the list reference, so the next CreateBtn
    /// starts a new list.
    /// </summary>
    public void ClearBtnNodes()
    {
        this.ClearBtnObj();
        if (m_btns != null)
            m_btns = null;
        // A count of zero gives the default background height of 300 and the default title height
        // of 120.
        SetSizeOfBG(0);
    }

    public void SetSizeOfBG(int btnCount = 0)
    {
        // Does nothing unless both the background and the title were found in Awake.
        if (m_BG != null && m_Title != null)
        {
            m_BG.width = 360;
            m_BG.height = CaculateBGSize(btnCount);

            m_Title.localPosition = Vector3.up * CaculateTitleLocalPos_Y(btnCount);

            Vector3 closeBtnPos = Vector3.zero;
            closeBtnPos = Vector3.up * CaculateTitleLocalPos_Y(btnCount);
            closeBtnPos.x = 145;
            m_CloseBtn.localPosition = closeBtnPos;

            if (m_panelScrollView != null)
            {
                var _panel = m_panelScrollView.transform.GetComponent<UIPanel>();
                if (_panel != null)
                {
                    // Worked example for 3 rows: height 250 gives a clip height of 250-10-20-40 =
                    // 180 and a centre of 125-90 = 35. The clip region therefore sits at y =
                    // -(50-35) = -15 and is 200 wide.
                    int _panelHeight = m_BG.height - ms_topOffset - ms_bottomOffset - ms_titleSize;
                    int _panelCenter = m_BG.height / 2 - _panelHeight / 2;
                    _panel.baseClipRegion = new Vector4(0f, -(50 - _panelCenter), 200, _panelHeight);
                }
            }
        }
    }

    int CaculateBGSize(int maxCount)
    {
        // Worked example: 3 rows give 60*3+10+20+40 = 250. Zero or a negative count gives the
        // fixed 300.
        if (maxCount > 0)
        {
            return ms_picSize_x * maxCount + ms_topOffset + ms_bottomOffset + ms_titleSize;
        }
        return 300;
    }

	float CaculateBtnLocalPos_Y(int maxCount, int index)
    {
        // For 3 buttons the background is 250, so half is 125 and the first row sits at
        // 125-10-30-40 = 45. The rows then fall to -15 and -75. An index at or past the count
        // gives 0.
        if(maxCount > 0 && maxCount > index)
        {
            int _BGSize = CaculateBGSize(maxCount);
            float _temp = _BGSize / 2f;
            float _center = _temp - ms_topOffset - 30 - ms_titleSize;
            return _center - index * ms_picSize_x;
        }
        return 0f;
    }

    float CaculateTitleLocalPos_Y(int maxCount)
    {
        // Worked example: 3 rows give 250/2 - 30 = 95. Zero rows give 120, the height Awake uses.
        if(maxCount > 0)
        {
            int _BGSize = CaculateBGSize(maxCount);
            float _temp = _BGSize / 2f;
            return _temp - 10 - 20;//-20 是个偏移值
        }
        return 120f;
    }

    public List<Btn> CreateBtn(int btnCount, bool withSelectionMark = false)
    {
        if(btnCount > 0)
        {
            // A first call creates the list. Later calls destroy the old buttons and reuse the
            // same list, so earlier references to it are emptied.
            if(m_btns == null)
                m_btns = new List<Btn>();
            else
                this.ClearBtnObj();

                
            if((m_Anchor_Btn != null) && (m_cacheBtnComponent != null))
            {
                for(int i = 0; i < btnCount; ++i)
                {
                    // Clones the cached prefab as a child of Anchor_Btn.
                    UnityEngine.GameObject _btnGameObj = NGUITools.AddChild(m_Anchor_Btn.gameObject, m_cacheBtnComponent.GetCacheData());
                    if(_btnGameObj != null)
                    {
                        // Positions are computed from the full btnCount, while the background
                        // below is capped at five rows.
                        _btnGameObj.transform.localPosition = Vector3.up * CaculateBtnLocalPos_Y(btnCount, i);
                        _btnGameObj.name = "Button" + i;
                        Btn _btnNode = new Btn();
                        UILabel _msgLabel = UIHelps.GetComponentInChild<UILabel>(_btnGameObj.transform, "msg_Label");
                        if(_msgLabel != null)
                        {
                            if (withSelectionMark)
                            {
                                _msgLabel.transform.localPosition = ms_labelLocalPos;
                            }
                            else
                            {
                                _msgLabel.transform.localPosition = Vector3.zero;
                            }
                            _btnNode.btnLabel = _msgLabel;
                        }
                        Transform _tra = _btnGameObj.transform.FindChild("selection_BG");
                        _tra.gameObject.SetActive(false);
                        if (_tra != null)
                        {
                            _tra.gameObject.SetActive(withSelectionMark);
                            _btnNode.selection_BG = _tra;
                        }

                        // Pointing the button's drag at the panel's scroll view lets dragging a
                        // button scroll the list.
                        UIDragScrollView _scroll=_btnGameObj.GetComponent<UIDragScrollView>();
                        if (_scroll != null)
                            _scroll.scrollView = m_panelScrollView;

                        // Assigned last, after the label and selection mark, so the setter's click
                        // and data reset applies to the finished button.
                        _btnNode.btnObj = _btnGameObj;
                        m_btns.Add(_btnNode);
                    }
                }
            }
            // Sizes the background from the buttons actually created, capped at maxBtnCount.
            SetSizeOfBG(Mathf.Min(m_btns.Count, maxBtnCount));
            return m_btns;
        }

        // A non-positive count changes nothing and returns the current list, which may be null.
        return m_btns; 
    }

    public void SetTitle(string title)
    {
        if(m_Title != null)
        {
            // Writes the text through the child named Title. The m_Title check only confirms that
            // child exists.
            UIHelps.WriteLabel(this.gameObject, "Title", title);
        }
    }

    //设置关闭UI的面板的回调方法 给匹配使用=。=
    public void SetPanelCloseCallBackFunc(UIEventListener.VoidDelegate func = null)
    {
        //遮盖
        if(m_BG != null)
        {
            // The handler list is rebuilt with the close first, so the close runs before the added
            // callback on each background click.
            UIEventListener.Get(m_BG.gameObject).onClick = null;
            UIEventListener.Get(m_BG.gameObject).onClick += CloseManualUpdatePanel;
            if(func != null)
                UIEventListener.Get(m_BG.gameObject).onClick += func;
            Common.CommonHelper.UIHelps.CreateMaskCollider(m_BG.gameObject);
        }
    }

    public static void CloseManualUpdatePanel(GameObject go)
    {
        Common.CommonHelper.UIHelps.CloseOpenedUIPanel<ManualSelectionPanel>();
    }

    //create a manual selection panel.
    public static ManualSelectionPanel CreateNewPanel(int btnCount, ref List<Btn> getBtns, bool withSelectionMark = false)
    {
        // Returns null, leaving getBtns unchanged, when the count is not positive or
        // SinglePanelMgr has no panel. Otherwise it rebuilds the shared panel's buttons.
        if(btnCount > 0)
        {
            ManualSelectionPanel _panel=Singleton<SinglePanelMgr>.Instance.manualSelectionPanel;
            if(_panel != null)
            {
                _panel.ClearBtnNodes();
                getBtns = _panel.CreateBtn(btnCount, withSelectionMark);

                return _panel;
            }
        }
        return null;
    }
}
