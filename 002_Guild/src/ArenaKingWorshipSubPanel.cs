/*
 * Shows a hall-of-fame board of five ranked player cards, lets the player send a worship request
 * to a listed player, and starts hidden. Awake maps ranks 1 to 5 to card components found under
 * child objects and starts loading the background. It then closes the panel, which also clears
 * every card. Callers fill the board through SetKingPlayerCards with a list of arena infos: each
 * info goes on the card for its arena rank, and each rank left without data gets an empty card.
 * Showing or hiding the panel sets ArenaPanel.setCardShow to the opposite value, and Update
 * refreshes each card's skin every frame while the panel is active.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Common;
using Common.CommonHelper;
using Network;
using Network.Messages;

/// <summary>
/// 名人堂
/// </summary>
public class ArenaKingWorshipSubPanel : MonoBehaviour
{
    /// <summary>
    /// 常量 ———— 荣耀保存组件的数量
    /// </summary>
    private const int msr_kingCardComponentCount = 5;
    /// <summary>
    /// <para>常量 ———— 荣耀保存组件名</para>
    /// <para>Editor里面对应的资源名</para>
    /// </summary>
    private const string msr_componentName = "Card3D_Component";

    /// <summary>
    /// 荣耀板上排名组
    /// 对应一个KingCard
    /// </summary>
    private ContainerUtils.DictionaryOptimised_NormalType<HonourRank, ArenaPanel.PlayerCardComponent> m_kingWorshipPlayerCards;

    /// <summary>
    /// 国王页的背景图
    /// </summary>
    private UITexture m_image;

    /// <summary>
    /// 要遍历初始化的排名列表
    /// 排除了已经获取信息的那部分先
    /// </summary>
    private List<HonourRank> honourRankList;


    /// <summary>
    /// Action封装 ———— 显示单个玩家的擂台信息
    /// </summary>
    private Action<ArenaData.PlayerArenaInfo> _action_ShowChallengeInfo;
    /// <summary>
    /// Action封装 ———— 在名人堂界面初始化页面
    /// </summary>
    private Action<HonourRank, ArenaPanel.PlayerCardComponent> _action_SetHonourCardInfo;
    /// <summary>
    /// Action封装 ———— 重置膜拜按钮
    /// </summary>
    private Action<HonourRank, ArenaPanel.PlayerCardComponent> _action_ResetKingWorshipBtn;
    /// <summary>
    /// Action封装 ———— 角色卡片组件上的UI皮肤更新
    /// </summary>
    private Action<HonourRank, ArenaPanel.PlayerCardComponent> _action_UpdateUISkin;

    /// <summary>
    /// Builds a new list of all five ranks on each read, because SetKingPlayerCards removes ranks
    /// from the list it receives as they are filled; a shared list would stay emptied after the
    /// first fill.
    /// </summary>
    private List<HonourRank> getHonourRankList {
        get {
            List<HonourRank> _HonourRank = new List<HonourRank>(msr_kingCardComponentCount);
            _HonourRank.Add(HonourRank.Rank1);
            _HonourRank.Add(HonourRank.Rank2);
            _HonourRank.Add(HonourRank.Rank3);
            _HonourRank.Add(HonourRank.Rank4);
            _HonourRank.Add(HonourRank.Rank5);
            return _HonourRank;
        }
    }


    /// <summary>
    /// 【Unity3D生命函数】
    /// </summary>
	private void Awake() {
        // The card map must exist before the close below, because closing resets the cards through
        // this map and does nothing while it is null.
        InitPanelObjs();
		OnClick_CloseKingWorshipPanel(gameObject);	// 在Awake之后的Start之前进行一次Close，确保UI界面的主控件默认隐藏
	}

    /// <summary>
    /// 【Unity3D生命函数】
    /// </summary>
    private void Start()
    {
    }

	private void OnDestroy() {
		// Passes m_image by reference; if that leaves it null, a background load that finishes
		// later is unloaded in DrawArenaKingPanelBG_SyncReadTexture.
		ReleaseArenaKingPanelBG();
	}

    #region 面板初始化

    /// <summary>
    /// 初始化UI组件
    /// </summary>
    private void InitPanelObjs()
    {
		m_image = UIHelps.GetComponentInChild<UITexture>(transform, "image"); 

		// 卡片初始化
		InitCarComponents();

		// 遮罩碰撞
        UIHelps.CreateMaskCollider(UIHelps.GetGameObject(transform, "BackGround"));

        // 添加按钮事件
        UIHelps.SetUIEventVoidDelegate(UIHelps.GetGameObject(transform, "CloseBtn"),
            OnClick_CloseKingWorshipPanel, true);

        // The load is asynchronous; its completion callback only acts when the panel has already
        // released m_image.
        DrawArenaKingPanelBG();
    }

    /// <summary>
    /// 初始化国王榜 卡片的组件
    /// </summary>
    private void InitCarComponents()
    {
        // The map is built once; later calls, such as those from SetKingPlayerCards, reuse it.
        if (m_kingWorshipPlayerCards == null)
		{
			m_kingWorshipPlayerCards = new ContainerUtils.DictionaryOptimised_NormalType<HonourRank, ArenaPanel.PlayerCardComponent>();
			// Ranks are the integers 1 to 5, so child "Card3D_Component3" becomes the card for
			// Rank3; a missing child leaves that rank out of the map, and later lookups for it
			// fail.
			for (int i = 1; i <= msr_kingCardComponentCount; i++) {
				HonourRank honour = (HonourRank)i;
				string _PlayerCardObjName = string.Format("{0}{1}", msr_componentName, i.ToString());
				GameObject _PlayerCardObj = UIHelps.GetGameObject(transform, _PlayerCardObjName);
				if (_PlayerCardObj != null)
				{
					ArenaPanel.PlayerCardComponent _tmpPlayerCard = new ArenaPanel.PlayerCardComponent(_PlayerCardObj);
					if (_tmpPlayerCard.m_honour != null) {
						switch (honour) {
							// Each card's honour label gets a fixed localized title for its rank.
							case HonourRank. Rank1: _tmpPlayerCard.m_honour.text = Locale.TextManager.GetText_S(Locale.TextDef.Panel_assa); break;
							case HonourRank. Rank2: _tmpPlayerCard.m_honour.text = Locale.TextManager.GetText_S(Locale.TextDef.Panel_assb); break;
							case HonourRank. Rank3: _tmpPlayerCard.m_honour.text = Locale.TextManager.GetText_S(Locale.TextDef.Panel_assc); break;
							case HonourRank. Rank4: _tmpPlayerCard.m_honour.text = Locale.TextManager.GetText_S(Locale.TextDef.Panel_assd); break;
							case HonourRank. Rank5: _tmpPlayerCard.m_honour.text = Locale.TextManager.GetText_S(Locale.TextDef.Panel_asse); break;
							default: break;
						}
					}
					m_kingWorshipPlayerCards.Add(honour, _tmpPlayerCard);
				}
			}
		}
    }
    #endregion

    #region 面板响应函数

    /// <summary>
    /// 响应关闭国王页按钮事件
    /// </summary>
    /// <param name="go"></param>
    private void OnClick_CloseKingWorshipPanel(GameObject go)
    {
		SetShowPanelStep(false);
    }

    /// <summary>
    /// 响应打开国王页按钮事件
    /// </summary>
    /// <param name="go"></param>
    public void OnClick_ShowKingWorshipPanel(GameObject go)
    {
		SetShowPanelStep(true);
    }

    /// <summary>
    /// 点击名人堂上的按钮，发送膜拜
    /// </summary>
    /// <param name="sender"></param>
    public void OnClick_KingWorshipBtn(GameObject sender)
    {
        // The clicked button carries the target player's arena info as custom data; without it, or
        // with a player ID of 0, the click is ignored.
        UICustomDataHolder uiData = UICustomDataHolder.Get(sender);
        ArenaData.PlayerArenaInfo passData = (uiData == null) ? null : (uiData.data as ArenaData.PlayerArenaInfo);

        if (passData != null && passData.m_playerCommonBaseInfo != null && passData.m_playerCommonBaseInfo.m_playerID != 0)
        {
            // 荣耀板上如果自己就是勇士，按钮禁用
            ulong lp_id = 0;
            // Worshipping yourself is blocked: if the local role ID can be read and matches the
            // target, nothing is sent.
            if (EntityHelps.GetLP_RoleID(out lp_id) == true && lp_id == passData.m_playerCommonBaseInfo.m_playerID)
            {
                return;
            }
            else
            {
                // The worship message is sent first, and after the 1 second interval passed to
                // DoFuncAfterFunc the king list is requested again.
                StartCoroutine(UIHelps.DoFuncAfterFunc(() =>
                    {
                        // 荣耀板上面点击膜拜按钮，发送事件
                        Send_U2GS_WorshipTarget(passData.m_playerCommonBaseInfo.m_playerID);
                    },
                    1,  // GCD 1s
                    () =>   // 请求GCD后，做的事件
                    {
                        // 更新国王信息
                        ArenaPanel.Send_U2GS_RequestKingList();
                    }
                    ));
            }
        }
    }


	/// <summary>
	/// 名人堂开关 的 具体实现过程
	/// </summary>
	/// <param name="toShow"></param>
	private void SetShowPanelStep(bool toShow)
	{
		// Hiding clears every card before deactivating, so reopening the panel shows no old
		// players until new data arrives.
		if (toShow == false) {
			//执行隐藏界面的同时直接清空所有卡面的内容
			SetKingPlayerCards(null);
		}

		// Deactivating the GameObject also stops Update from running until the panel is shown
		// again.
		this.gameObject.SetActive(toShow);

        // 如果启用名人堂，将不渲染玩家模型
        ArenaPanel.setCardShow = (toShow == true) ? false : true;
	}

    /// <summary>
    /// 发送事件
    /// 点击名人堂中的膜拜时，发送膜拜事件
    /// </summary>
    /// <param name="playerID">记录中的角色的ID</param>
    private void Send_U2GS_WorshipTarget(ulong playerID)
    {
        // The target's role ID is the only field set on the message.
        U2GS_WorshipTarget msg = new U2GS_WorshipTarget();
        msg.m_roleID = playerID;
        Networker.Instance.SendMessage(msg);
    }

    #endregion

    #region 功能函数

    #region 提供的接口 设置Card界面 国王页
    /// <summary>
    /// <para>一次设置一批卡 确保传数组的一定是完整数据</para>
    /// <para>传入null该方法将清空所有Card</para>
    /// </summary>
	/// <param name="challengeInfos">玩家擂台信息，要渲染的列表</param>
	public void SetKingPlayerCards(List<ArenaData.PlayerArenaInfo> challengeInfos)
    {
        // 如果得到的数据是完整数据
        if (challengeInfos != null && challengeInfos.Count > 0)
        {
            // 有数据才进行空间的初始化操作
            InitCarComponents();
            
            // If no card children were found the map is empty and nothing is drawn.
            if (m_kingWorshipPlayerCards != null && m_kingWorshipPlayerCards.Count > 0)
            {
				//要填充的卡片，如果该卡片已经被填充，剔除，剩下的是仍需处理的内容
				honourRankList = getHonourRankList;

                // 针对得到的数组执行遍历
                // 传进来是有序列表
				challengeInfos.ForEach(action_ShowChallengeInfo);

                //将卡片还没有被填充的采取屏蔽措施
				if (honourRankList != null && honourRankList.Count > 0) {
					for (int i = 0; i < honourRankList.Count; i++) {
						ArenaPanel.PlayerCardComponent _tmpCardComp = null;
						// Leftover ranks get an empty card whose button closes the panel instead
						// of sending a worship request.
						if (m_kingWorshipPlayerCards.TryGetValue(honourRankList[i], out _tmpCardComp) && _tmpCardComp != null) {
							//设置为初始未导入状态
							_tmpCardComp.SetHonourCardInfo(null, 
								null, 
								 OnClick_CloseKingWorshipPanel, true);
						}
					}
				}
            }
        }
        // 否则，如果传进来的值为空的时候，这代表要重置面板状态
        // 需要对现有的面板进行复原操作
        else
        {
			if (m_kingWorshipPlayerCards != null) {
				// Null or empty input resets every card to the same empty state through the cached
				// delegate.
				m_kingWorshipPlayerCards.ForEach(action_SetHonourCardInfo);
			}
        }
    }

    /// <summary>
    /// <para>设置荣誉卡片内容，或者设为初始状态</para>
    /// <para>提供给此类外的进行调用</para>
    /// </summary>
    /// <param name="challengeInfo">传入要查看的个人的信息，为null则不做处理</param>
	/// <param name="toInitModel">是否重建模型，当有新对象进入时要true，仅更新UI时候用false</param>
	/// <returns>true则已经渲染，否则并没有渲染</returns>
    public bool SetKingPlayerCard(ArenaData.PlayerArenaInfo challengeInfo, bool toInitModel = true)
    {
        bool result = false;
        // Infos without arena status are rejected and return false.
        if (challengeInfo != null && challengeInfo.m_playerArenaStatus != null) {
			ArenaPanel.PlayerCardComponent _tmpPlayerCardComp = null;
			// int -> HonourRank
			HonourRank honourType = (HonourRank)((int)challengeInfo.m_playerArenaStatus.m_arenaRank);
			if (m_kingWorshipPlayerCards.TryGetValue(honourType, out _tmpPlayerCardComp) && _tmpPlayerCardComp != null) {
				// A filled card's button is wired to OnClick_KingWorshipBtn, while empty cards get
				// a button that closes the panel.
				_tmpPlayerCardComp.SetHonourCardInfo(challengeInfo, null, OnClick_KingWorshipBtn, toInitModel);
				result = true;
			}
        }            
        return result;
    }

    /// <summary>
    /// <para>刷新玩家面板。卡片保留当前内容只修改膜拜按钮</para>
    /// <para>让卡片的膜拜按钮恢复到初始状态</para>
    /// <para>由注册函数在别的地方调用</para>
    /// </summary>
    public void ResetAllKingWorshipBtns()
    {
        if (m_kingWorshipPlayerCards != null)
        {
            // Only the worship buttons are reset; card contents stay as they are.
            m_kingWorshipPlayerCards.ForEach(action_ResetKingWorshipBtn);
        }
    }
    #endregion

    #region 荣誉面板的背景图片技术函数
    /// <summary>
    /// 异步加载名人堂的背景图
    /// </summary>
    private void DrawArenaKingPanelBG()
    {
        if (m_image != null)
        {
            UIHelps.DrawTexture_Async(m_image.gameObject, "Textures/UI/tianti_bak", null, DrawArenaKingPanelBG_SyncReadTexture, false);
        }
    }

    /// <summary>
    /// <para>释放卡片背景</para>
    /// 卡片关闭的时候调用
    /// </summary>
    private void ReleaseArenaKingPanelBG()
    {
        if (m_image != null)
        {
            UIHelps.UnloadTexture(ref m_image);
        }
    }

    /// <summary>
    /// 背景图加载完成的回调，界面已释放时卸载加载到的贴图
    /// </summary>
    /// <param name="_texture"></param>
    private void DrawArenaKingPanelBG_SyncReadTexture(UnityEngine.Object _texture)
    {
        // When m_image is already null the panel has released its background, so the texture that
        // just finished loading is unloaded here; otherwise the callback leaves it alone.
        if (m_image == null)
        {
            Texture2D tempTexture2D = _texture as Texture2D;
            TextureLoader.UnloadTexture(ref tempTexture2D);
        }
    }
    #endregion

    #endregion

    #region Action定义

    /// <summary>
    /// 将数据传入卡片中进行填充
    /// 渲染成功则从待填充列表中删除该项，遍历之后剩下的都是没有信息的，显示的时候会被屏蔽
    /// </summary>
    private Action<ArenaData.PlayerArenaInfo> action_ShowChallengeInfo
    {
        get
        {
            // Each delegate is built once and cached in a field, so repeated use, including Update
            // every frame, reuses one instance instead of creating a new lambda each time.
            if (_action_ShowChallengeInfo == null)
            {
                _action_ShowChallengeInfo = (ArenaData.PlayerArenaInfo _arenaInfo) =>
                {
                    bool toInitModel = true;
                    // 如果打开名人堂，并且其中有玩家自己，那么就不重建模型防止镜头移动
                    if (ArenaPanel.CheckRoleIDIsPlayer(_arenaInfo.m_playerCommonBaseInfo.m_playerID) == true)
                    {
                        toInitModel = false;
                    }

					// 渲染成功，将该项移除~[根据HonourType]
                    if (SetKingPlayerCard(_arenaInfo,  toInitModel)  == true)
					{
						// Recomputes the rank key SetKingPlayerCard used; List.Remove drops only
						// the first match, so a second info with the same rank overwrites the card
						// but removes nothing more.
						HonourRank honourType = (HonourRank)((int)_arenaInfo.m_playerArenaStatus.m_arenaRank);
						if (honourRankList != null)
						{
							honourRankList.Remove(honourType);
						}
					}
                };
            }
            return _action_ShowChallengeInfo;
        }
    }

    /// <summary>
    /// 用于名人堂 将卡片恢复为初始状态
    /// </summary>
    private Action<HonourRank, ArenaPanel.PlayerCardComponent> action_SetHonourCardInfo
    {
        get
        {
            if (_action_SetHonourCardInfo == null)
            {
                _action_SetHonourCardInfo = (HonourRank _honourRank, ArenaPanel.PlayerCardComponent _cardComponent) =>
                    {
                        if (_cardComponent != null)
                        {
                            // The empty state has no info, and its button closes the panel.
                            _cardComponent.SetHonourCardInfo(null, null, OnClick_CloseKingWorshipPanel, true);
                        }
                    };
            }
            return _action_SetHonourCardInfo;
        }
    }

    /// <summary>
    /// <para>Action封装  遍历所有膜拜按钮 重置到初始状态</para>
    /// <para>为了防止某个膜拜按钮已经被点击，但是重新打开Panel之后，膜拜按钮没有对应的自动恢复初始化状态</para>
    /// </summary>
    private Action<HonourRank, ArenaPanel.PlayerCardComponent> action_ResetKingWorshipBtn
    {
        get
        {
            if (_action_ResetKingWorshipBtn == null)
            {
                _action_ResetKingWorshipBtn = (HonourRank _honourRank, ArenaPanel.PlayerCardComponent _cardComponent) =>
                {
                    if (_cardComponent != null)
                    {
                        _cardComponent.ResetKingWorshipBtn();
                    }
                };
            }
            return _action_ResetKingWorshipBtn;
        }
    }

    /// <summary>
    /// Action封装 ———— 遍历卡片，更新UI皮肤
    /// </summary>
    private Action<HonourRank, ArenaPanel.PlayerCardComponent> action_UpdateUISkin
    {
        get
        {
            if (_action_UpdateUISkin == null)
            {
                _action_UpdateUISkin = (HonourRank _honourRank, ArenaPanel.PlayerCardComponent _cardComp) =>
                {
                    if (_cardComp != null)
                    {
                        _cardComp.UpdateUISkin();
                    }
                };
            }
            return _action_UpdateUISkin;
        }
    }
    #endregion

    #region Panel循环
    /// <summary>
    /// Unity的Update
    /// </summary>
    void Update()
    {
        if (m_kingWorshipPlayerCards != null)
        {
            // Runs each frame while the component is active, which after Awake means only while
            // the panel is shown.
            m_kingWorshipPlayerCards.ForEach(action_UpdateUISkin);
        }
    }
    #endregion

    /// <summary>
    /// 名人堂排名
    /// </summary>
    private enum HonourRank : int
    {
        /// <summary>
        /// Values must stay 1 to 5, because the card loop and the arena rank are cast straight to
        /// this enum.
        /// </summary>
        Rank1 = 1,
        Rank2 = 2,
        Rank3 = 3,
        Rank4 = 4,
        Rank5 = 5,
    }
}
