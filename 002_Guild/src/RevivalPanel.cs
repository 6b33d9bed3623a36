/*
 * Shows the death screen and drives revival of the local player. Open finds or loads the panel and
 * calls SetMode, which sets the waiting period that ends at m_endTime, starts an auto-revive clock
 * and picks the normal or battle layout and buttons. Each frame, Update closes the panel once the
 * local player is alive and runs CountDown. CountDown refreshes the labels and sends one revive
 * request when both the wait and the clock are over. The normal layout can also offer a paid
 * instant revive.
 */
using UnityEngine;

public class RevivalPanel : UIScene
{
	// PublicMember
	// Events
	// Access

	public static RevivalPanel Open( bool bBattleMode = false )
	{
		RevivalPanel panel = Singleton<Common.UIManager>.Instance.FindUISceneByType<RevivalPanel>();
		if(panel == null)
		{
			panel = Singleton<Common.UIManager>.Instance.OpenScene<RevivalPanel>("UI/Panel/RevivalPanel/RevivalPanel", false , true, true);
		}
		else
			panel.gameObject.SetActive(true);

		// SetMode runs on every call, so reopening an existing panel restarts its timers and
		// redraws the buttons for the given mode.
		if( panel != null )
		{
			panel.SetMode( bBattleMode );
		}

		return panel;
	}

	public static void Close()
	{
		// Does nothing when no panel is open.
		RevivalPanel panel = Singleton<Common.UIManager>.Instance.FindUISceneByType<RevivalPanel>();

		if(panel != null)
		{
			Singleton<Common.UIManager>.Instance.CloseScene( panel, true );
		}
	}
	
	// PrivateMember
	// Common
	private Transform tempTran;
	
	// PanelObjs
	private UILabel m_normalText;
	private UILabel m_normalCountDownText;
	private UILabel m_battleCountDown;
	private UILabel m_activeCountDown;
	private UILabel m_staticLabel;
	private GameObject m_sureButton;
	private GameObject m_normalMode;	
	private GameObject m_battleMode;	
	private GameObject m_tipsRoot;
	private GameObject m_tip1;
	private GameObject m_tip2;
	private GameObject m_tip3;
	private GameObject m_tip4;
	
	private GameObject m_sureButton2;
	private UILabel m_sureButton2_Text;
	private UISprite m_sureButton2_Sprite;
	private UILabel m_sureButton2_CostText;

	static Vector3 ms_btn1Pos = new Vector3(-120f, -94.5f, 0);
	static Vector3 ms_btn2Pos = new Vector3(122.5f, -94.5f, 0);

	// PanelVar
	const int msr_autoReviveCountTime = 30;
	/// <summary>
	/// m_endTime is the whole-second game time from which a revive request is allowed; m_curCount
	/// is the whole seconds left until then.
	/// </summary>
	private int m_curCount;	
	private int m_endTime;
	private bool isBattleMode = false;

	/// <summary>
	/// Auto-revive clock: 30 seconds in normal mode, the same length as the wait in battle mode.
	/// </summary>
	private Common.CommonHelper.Clocks m_autoReviveCounter;
	private UILabel m_autoReviveText;

	/// <summary>
	/// Cleared after the automatic revive request is sent, so CountDown sends it only once per
	/// SetTime.
	/// </summary>
	private bool m_toCountDown = true;
	// Init
	void Awake()
	{
		tempTran = this.transform;
		InitPanelObjs ();

	}
	
	// Use this for initialization
	void Start () 
	{
		// On a newly opened panel Start runs after SetMode, so SetInstantReviveBtn runs a second
		// time here with the same mode; the revive-event subscription made here is removed in
		// OnPreDestroy.
		InitPanelObjFuncs ();
		InitFont ();
		SetInstantReviveBtn (isBattleMode);

	}
	
	// Update is called once per frame
	void Update () 
	{
		// The panel closes itself as soon as the local player is no longer dead, however they were
		// revived.
		PelnoTra.Scene activeScene = WorldState.activeScene;

		if( activeScene != null )
		{
			PelnoTra.LocalPlayer player = activeScene.GetLocalPlayer();
			if( player.IsDead() == false )
			{
				Singleton<Common.UIManager>.Instance.CloseScene( this, true );
			}
		}

		CountDown ();

	}
	


	protected override void OnPreDestroy()
	{
		Game.Sig.player.slot_PlayerRevived -= OnPlayerRevived;
	}

	void InitPanelObjs()
	{
		m_normalMode = Common.CommonHelper.UIHelps.GetGameObject( tempTran, "Anchor/Offset/NormalMode" );
		m_battleMode = Common.CommonHelper.UIHelps.GetGameObject( tempTran, "Anchor/Offset/BattleMode" );

		m_battleCountDown = Common.CommonHelper.UIHelps.GetComponentInChild<UILabel>( tempTran, "Anchor/Offset/BattleMode/CountDown" );
		m_normalCountDownText = Common.CommonHelper.UIHelps.GetComponentInChild<UILabel>( tempTran, "Anchor/Offset/NormalMode/SureButton/CountDown" );
		m_normalText = Common.CommonHelper.UIHelps.GetComponentInChild<UILabel>( tempTran, "Anchor/Offset/NormalMode/SureButton/Text" );
		m_sureButton = Common.CommonHelper.UIHelps.GetGameObject(tempTran, "Anchor/Offset/NormalMode/SureButton");
		m_tipsRoot = Common.CommonHelper.UIHelps.GetGameObject(tempTran, "Anchor/Offset/NormalMode/Tips");
		m_tip1 = Common.CommonHelper.UIHelps.GetGameObject(tempTran, "Anchor/Offset/NormalMode/Tips/1");
		m_tip2 = Common.CommonHelper.UIHelps.GetGameObject(tempTran, "Anchor/Offset/NormalMode/Tips/2");
		m_tip3 = Common.CommonHelper.UIHelps.GetGameObject(tempTran, "Anchor/Offset/NormalMode/Tips/3");
		m_tip4 = Common.CommonHelper.UIHelps.GetGameObject(tempTran, "Anchor/Offset/NormalMode/Tips/4");
		m_staticLabel = Common.CommonHelper.UIHelps.GetComponentInChild<UILabel>( tempTran, "Anchor/Offset/NormalMode/Bg/StaticLabel" );

		m_sureButton2 = Common.CommonHelper.UIHelps.GetGameObject(tempTran, "Anchor/Offset/NormalMode/SureButton2");
		m_sureButton2_Text = Common.CommonHelper.UIHelps.GetComponentInChild<UILabel>( tempTran, "Anchor/Offset/NormalMode/SureButton2/Text" );
		m_sureButton2_Sprite = Common.CommonHelper.UIHelps.GetComponentInChild<UISprite>( tempTran, "Anchor/Offset/NormalMode/SureButton2/Sprite" );
		m_sureButton2_CostText = Common.CommonHelper.UIHelps.GetComponentInChild<UILabel>( tempTran, "Anchor/Offset/NormalMode/SureButton2/CostText" );

		m_autoReviveText = Common.CommonHelper.UIHelps.GetComponentInChild<UILabel>( tempTran, "Anchor/Offset/NormalMode/Bg/AutoReviveText" );

		// Stores the scene's button layout in the static positions, so ShowBothBtn can restore it
		// after ShowAutoReviveBtnOnly has centered the first button.
		if(m_sureButton!=null)
		{
			ms_btn1Pos = m_sureButton.transform.localPosition;
		}

		if(m_sureButton2!=null)
		{
			ms_btn2Pos = m_sureButton2.transform.localPosition;
		}

	}
	
	void InitPanelObjFuncs()
	{
		Game.Sig.player.slot_PlayerRevived += OnPlayerRevived;
		// Clearing onClick before adding keeps exactly one revive handler on the button.
		UIEventListener.Get(m_sureButton).onClick = null;
		UIEventListener.Get(m_sureButton).onClick += OnClickRevival;

	}

	void InitFont()
	{
		SetLabel(m_normalText, Locale.TextManager.GetText_S(Locale.TextDef.LT_RevivalPanel_Revive), Color.white);
		SetLabel(m_sureButton2_Text, Locale.TextManager.GetText_S(Locale.TextDef.LT_RevivalPanel_InstantRevive), Color.white);
	}

	public void SetMode( bool bBattleMode )
	{
		isBattleMode = bBattleMode;

		// SetTime runs before the layout switch; m_activeCountDown then points at the countdown
		// label inside the layout being shown.
		SetTime (isBattleMode);

		m_normalMode.SetActive( !bBattleMode );
		m_battleMode.SetActive( bBattleMode );

		m_activeCountDown = bBattleMode ? m_battleCountDown : m_normalCountDownText;	
		SetInstantReviveBtn( bBattleMode );
	}

	void SetTime( bool bBattleMode )
	{
		// Battle mode waits 3 seconds by default, or the guild PvP death wait when the map is a
		// guild PvP map and that wait is positive; normal mode waits the configured normal revive
		// cooldown.
		int tmpTime = bBattleMode ? 3 : 10;

		if( bBattleMode == true )
		{
			MapInfoRecord mapRecord = Database.Mapsetting.Get( WorldState.activeScene.mapId );
			if( Database.MapUtil.MapIsGuildPVP( mapRecord ) )
			{
				int waitTime = GuildPVPLogic.deadWaitTime;
				if( waitTime > 0 )
					tmpTime = waitTime;
			}
			m_autoReviveCounter = new Common.CommonHelper.Clocks( (float)tmpTime );

			m_autoReviveCounter.SetAlarm();
		}
		else
		{
			m_autoReviveCounter = new Common.CommonHelper.Clocks( msr_autoReviveCountTime );
			m_autoReviveCounter.SetAlarm();
			tmpTime  = GetReviveTime();
		}
		SetEndTime (tmpTime);
		m_toCountDown = true;;		
	}

	/// <summary>
	/// Time.time is truncated to whole seconds: at 101.7 with a 10-second wait, m_endTime becomes
	/// 111.
	/// </summary>
	void SetEndTime( int addEndTime )
	{
		m_endTime = (int)Time.time;
		m_endTime += addEndTime;
	}

	void ShowTips()
	{}

	//倒计时逻辑
	void CountDown()
	{
		// Example: m_endTime 111 at Time.time 107.4 gives 111 - 107 = 4 seconds left.
		m_curCount = m_endTime - (int)Time.time;
		if (m_curCount <= 0) 
		{
			// Once the wait is over, the revive button's collider is enabled; automatic revival
			// also requires the auto-revive clock to report OverTime, so the normal-mode 30-second
			// clock can delay it past a shorter wait.
			SetSureBtnClickable(true);

			m_curCount = 0;

			if( m_toCountDown )
			{
				if(m_autoReviveCounter!=null)
				{
					if(m_autoReviveCounter.OverTime())
					{
						OnClickRevival(m_sureButton);
						m_toCountDown = false;
					}
				}
			}

		}

		if(m_autoReviveCounter!=null)
		{
			// The remaining auto-revive time is always counted down from 30 and clamped at 0; this
			// label sits under the normal layout, so it is hidden in battle mode.
			int leftTime = msr_autoReviveCountTime - (int)m_autoReviveCounter.Interval;
			if( leftTime < 0 )
				leftTime = 0;

			SetLabel(m_autoReviveText, string.Format("{0} {1}", Locale.TextManager.GetText_S(Locale.TextDef.LT_RevivalPanel_AutoRevive), leftTime.ToString()), Color.white);
		}

		//倒计时
		if( m_activeCountDown != null )
		{
			if( isBattleMode )
			{
				m_activeCountDown.text = string.Format( Locale.TextManager.GetText_S(Locale.TextDef.LT_RevivalPanel_DeadMatchAutoRevive), m_curCount );
			}
			else
			{
				// Normal mode shows the bare number while time remains and a blank label
				// afterwards.
				string content = string.Empty;
				if( m_curCount > 0 )
				{
					content = string.Format( "{0}", m_curCount.ToString() );
				}
				else
				{
					content = string.Empty;
				}

				SetLabel( m_activeCountDown, content, Color.white );
			}
		}
	}

	void OnClickRevival( GameObject go )
	{
		// Recomputes the remaining wait, so a click before m_endTime only shows a prompt and sends
		// no request.
		m_curCount = m_endTime - (int)Time.time;
		
		if( m_curCount <= 0 )
		{			
			m_curCount = 0;
			LogToFile("RequestRevive ...");

			Network.Messages.U2GS_RequestRevive petMsg = new Network.Messages.U2GS_RequestRevive();
			Network.Networker.Instance.SendMessage(petMsg);
			Network.Networker.Instance.Reflush();
		}
		else
		{
			Singleton<SinglePanelMgr>.Instance.MessagePanel( MsgType.SystemPrompt, string.Format("{0}{1}", Locale.TextManager.GetText_S(Locale.TextDef.LT_RevivalPanel_Revive), Locale.TextManager.GetText_S(Locale.TextDef.LT_RevivalPanel_InAutoRevive)) );				
		}
	}

	//提升功能面板
	void OnClickTips( GameObject go )
	{
		// The clicked object's name is parsed as a Tip value. An enabled feature opens its panel,
		// while a disabled feature or an unmatched number shows the feature-closed prompt. A
		// non-numeric name shows nothing, and in every case a revive is attempted afterwards.
		UIScene targetScene = null;
		int tip = -1;
		bool isclick = true;

		if( int.TryParse( go.name, out tip ) )
		{
			switch( tip )
			{
			case (int)(Tip.EQUIP):
				{

					if( MainMenuPanel.IsMenuActive(TMenuType.Equip) )
					{
						isclick = false;
						targetScene = Singleton<SinglePanelMgr>.Instance.ImprovePanel( (int)(ImproveManagement.PanelType.Equip) );
					}
					break;
				}
			case (int)(Tip.HORSE):
				{
					if( MainMenuPanel.IsMenuActive(TMenuType.Mount) )
					{
						isclick = false;				
						MountAndPet.MAndPPanel.Open();
					}
					break;
				}
			case (int)(Tip.TRANS):
				{
					if( MainMenuPanel.IsMenuActive(TMenuType.TransformP) )
					{
						isclick = false;
						Singleton<SinglePanelMgr>.Instance.getTransformPanel();
					}
				}
				break;
			case (int)(Tip.CAST):
				{
					if( MainMenuPanel.IsMenuActive(TMenuType.Diamond) )
					{
						isclick = false;
						Diamond.DiamondPanel.Open();
					}
				}
				break;			
			}
			if( isclick )
			{
				Singleton<SinglePanelMgr>.Instance.MessagePanel( MsgType.SystemPrompt, Locale.TextManager.GetText_S(Locale.TextDef.LT_RevivalPanel_FunctionCloseTips) );				
			}
		}

		//clickto relive
		OnClickRevival (go);
	}

	void OnPlayerRevived(PelnoTra.Player player)
	{
		// Only the local player's revival closes the panel.
		if( player != null && player.IsLocalPlayer() )
		{
			Close();
		}
	}

	int GetReviveTime()
	{
		// Falls back to a 10-second wait when no revive settings are loaded.
		GameSettingData.PlayerDeadAndReviveData reviveData = Singleton<GameSettingData>.Instance.playerReviveData;
		if (reviveData != null)
		{
			return (int)reviveData.m_normalReviveCDTime;
		}
		return 10;
	}

	void SetInstantReviveBtn( bool isBattleMode )
	{
        // Battle mode shows only the centered revive button, with no death text and no paid
        // option.
        if(isBattleMode)
        {
            ShowAutoReviveBtnOnly();
            return;
        }

        ShowBothBtn();

		// With no local player, both buttons stay shown and the death text is left unchanged.
		PelnoTra.LocalPlayer player = Common.CommonHelper.EntityHelps.GetLP();

		if( player != null )
		{
			PelnoTra.Character.DeadInfo dInfo = Singleton<GameSettingData>.Instance.deadInfo;
				
			if( dInfo != null )
			{
				// The killer's name is localized and colored red before it is placed into the kill
				// message.
				string str = string.Format( Locale.TextManager.GetText_S(Locale.TextDef.LT_RevivalPanel_YouHaveBeenKill), Common.CommonHelper.UIHelps.GetUILabelColorStr( Database.ServerStrings.Localize( dInfo.m_killerName ), Color.red ) );
				SetLabel( m_staticLabel, str, Color.white );
			}
			else
			{
				SetLabel( m_staticLabel, Locale.TextManager.GetText_S(Locale.TextDef.LT_RevivalPanel_YouHaveDead), Color.white );
			}
						
			bool instantIsOn = false;

			GameSettingData.PlayerDeadAndReviveData revivalData = Singleton<GameSettingData>.Instance.playerReviveData;

			if( revivalData != null )
			{
				// Clearing onClick first keeps one paid-revive handler, even though this method
				// runs from both SetMode and Start.
				UIEventListener.Get(m_sureButton2).onClick = null;
				Common.CommonHelper.UIHelps.SetUIEventVoidDelegate(m_sureButton2, SendRequestReviveCostMsg);
			
				WealthType wt = (WealthType)( revivalData.m_moneyType );
				
				// Gold and Diamond costs are shown with the bound-currency icons instead.
				if( wt == WealthType.Gold  ) {
					wt = WealthType.BindGold;
				}
				if( wt == WealthType.Diamond ) {
					wt = WealthType.BindDiamond;
				}

				uint value = revivalData.m_value;

				// A zero cost, or missing revive settings, leaves instantIsOn false, which hides
				// the paid button below.
				if( value > 0 )
				{
					instantIsOn = true;				

					UIResourPath.SetMoneyIcon( wt, m_sureButton2_Sprite );
					SetLabel( m_sureButton2_CostText, value.ToString(), Color.white );
				}			
			}

			if(!instantIsOn)
			{
				ShowAutoReviveBtnOnly();
			}
		}
	}

	void SetLabel( UILabel label, string msg, Color color )
	{
		// Null labels are skipped, and the text is wrapped in the given color.
		if( label != null )
		{
			label.text = Common.CommonHelper.UIHelps.GetUILabelColorStr( msg, color );
		}
	}

	void SendRequestReviveCostMsg( GameObject go )
	{
		// Sends the paid instant-revive request; unlike OnClickRevival, it does not check the
		// remaining wait.
		LogToFile ("RequestReviveCost ...");

		Network.Messages.U2GS_RequestReviveCost petMsg = new Network.Messages.U2GS_RequestReviveCost();
		Network.Networker.Instance.SendMessage(petMsg);
		Network.Networker.Instance.Reflush();
	}

	void ShowAutoReviveBtnOnly()
	{
		if( m_sureButton != null )
		{
			m_sureButton.SetActive( true );
			// Keeps the button's y and z and only centers it horizontally.
			Vector3 pos = m_sureButton.transform.localPosition;
			pos.x = 0;
			m_sureButton.transform.localPosition = pos;
		}
		if( m_sureButton2 != null )
		{
			m_sureButton2.SetActive( false );
		}
	}

	void ShowBothBtn()
	{
        if (m_sureButton != null)
        {
            m_sureButton.SetActive(true); ;
            m_sureButton.transform.localPosition = ms_btn1Pos;
        }
        if (m_sureButton2 != null)
        {
            m_sureButton2.SetActive(true); ;
            m_sureButton2.transform.localPosition = ms_btn2Pos;
        }
	}

	void SetSureBtnClickable( bool click )
	{
		if( m_sureButton != null )
		{
			// Enabling or disabling the BoxCollider decides whether the button receives clicks.
			BoxCollider bc = m_sureButton.GetComponent<BoxCollider>();
			if( bc != null )
			{
				bc.enabled = click;
			}
		}
	}

	void LogToFile(string msg)
	{	
		Common.ULogFile.sharedInstance.LogEx("RunningLog", msg);
	}
}
