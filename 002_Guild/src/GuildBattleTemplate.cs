/*
 * Daily activity entry for the guild battle. Enabling it refreshes the bid button label from
 * GuildBattleManager.IsBiding and the enter button state from the daily activity phase. Pressing
 * the bid button sends U2GS_RequestGuildWar and records in GuildBattleManager.IsBidState whether
 * bidding was open, which decides the panel the reply opens.
 */
using UnityEngine;

using Engine.Utility;
using Guild;
using Network;
using Network.Messages;

/** 
 * @brief 活動一覧_ギルド砦争奪戦
 */
public class GuildBattleTemplate : Daily.ChallengePanelTemplate
{
	private Transform m_buttonBid;	// 入札ボタン
	
	/** 
	 * @brief 初期化処理.<br>
	 * このオブジェクト生成直後に呼ばれる。
	 */
	private void Awake()
	{
		base.Awake();
		m_buttonBid = base.transform.Find("ButtonBid");
		UIEventListener.Get(m_buttonBid.gameObject).onClick += this.OnOpenBid;
	}

	/** 
	 * @brief 破棄前に呼ばれる
	 */
	protected override void OnPreDestroy()
	{
		base.OnPreDestroy();
	}

	/**
	 * @brief オブジェクト有効化時に呼ばれる
	 */
	private void OnEnable()
	{
		base.OnEnable();
		UpdateUIAcitive();
		UpdateUI();
	}
	
	/**
	 * @brief ボタン種別結果
	 */
	public void UpdateUIAcitive()
	{
		bool isActive = Singleton<GuildBattleManager>.Instance.IsBiding();
		Transform t1 = m_buttonBid.Find("Label");
		Transform t2 = m_buttonBid.Find("Label1");
		t1.gameObject.SetActive(isActive);
		t2.gameObject.SetActive(!isActive);
	}
	
	/** 
	 * @brief 表示更新
	 */
	private void UpdateUI()
	{
		bool canEnter = false;
		Network.Messages.GS2U_ActivityState state = Daily.DailyManager.Instance.GetActivityState(Daily.ActivityType.GuildBattle);
		// Entry is allowed only for phases 2 to 5 inclusive; a missing state keeps it disabled.
		if(state != null && state.m_phase >= 2 && state.m_phase <= 5)
			canEnter = true;
		
		Color color = canEnter ? Color.white : Color.gray;
		if(m_buttonName.gameObject.activeInHierarchy)
		{
			UISprite titleBG = m_buttonName.parent.GetComponent<UISprite>();
			if(titleBG != null) 
				titleBG.color = color;
			m_buttonName.color = color;
			Collider collider = m_buttonName.parent.GetComponent<Collider>();
			if(collider != null)
				collider.enabled = canEnter;
			// The whole enter button is hidden when its text is empty, whatever the phase.
			m_buttonName.parent.gameObject.SetActive(m_buttonName.text.Length > 0);
		}
	}
	
	/** 
	 * @brief 入札ボタンのイベント管理
	 */
	private void OnOpenBid(GameObject go)
	{
		if(!OperateCD.OpCdHandle(0, true, 1f))
			return;
		
		U2GS_RequestGuildWar msg = new U2GS_RequestGuildWar();
		Networker.Instance.SendMessage(msg);
		// The flag is set right after the request is sent. GuildBattleManager reads it when it
		// handles the bid list or group list reply.
		Singleton<GuildBattleManager>.Instance.IsBidState = Singleton<GuildBattleManager>.Instance.IsBiding();
	}
}
