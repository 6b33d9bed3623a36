/*
 * Singleton that receives guild battle and expedition network messages, caches their payloads in
 * public fields and opens or updates the matching UI panels. Initialize registers one OnNetMessage
 * overload per message type through NetMessageReg. Uninitialize disposes that registration and
 * clears the cached bidding and war fields. IsBidState is set from outside when the bid button is
 * pressed, and it decides whether a bid list opens GuildBidPanel and whether a group list opens
 * GuildGroupPanel. Expedition position broadcasts are kept in BroadCastPos, so the confirm button
 * of the resulting dialog can later move the local player toward that spot.
 */
namespace Guild
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using Common;
	using Database;
	using Daily;
	using Global;
	using PelnoTra;
	using PelnoTra.GwUtility.Common;
	using Goods;
	using Locale;
	using gui;
	using Network;
	using Network.Messages;
	using UICommon;
	using UniScene;

	/** 
	 * @brief ガイド砦争奪戦の管理クラス
	 */
	public class GuildBattleManager: Singleton<GuildBattleManager>
	{
		public List<BiddingGuild>		BidList;					// 入札状況リスト
		public uint						GuildResorce;				// ギルド資源
		public List<GuildWar>			GroupList;					// グループリスト
		
		public List<GuildWarRank>		RankList;					// ギルドの順位リスト
		public List<PebbleState>		PebbleList;					// 旗の状態リスト
		public ulong					RemainTime;					// 争奪戦残り時間
		
		public List<GuildIDList>		GuildList;					// グループ内ギルドリスト
		public GS2U_GuildWarEnd			WarResult;					// 争奪戦結果
		
		/// <summary>
		/// Chooses between the bid panel and the group panel when GS2U_BiddingGuildMsg or
		/// GS2U_GuildWar arrives. GuildBattleTemplate sets it to the result of IsBiding after
		/// sending the war request.
		/// </summary>
		public bool						IsBidState;					// 入札共有UIから開いたフラグ

		private NetMessageReg			m_msgReg;

		/// <summary>
		/// Window bounds are seconds from the start of the week, counted from Sunday as DayOfWeek
		/// does. 86400*1+3600*4 = 100800 is Monday 04:00, and 86400*3+3600*12 = 302400 is Wednesday
		/// 12:00. IsBiding includes both ends.
		/// </summary>
		private	int						activityStart = 86400 * 1 + 3600 * 4;	// 活動開始時刻
		private	int						activityEnd   = 86400 * 3 + 3600 * 12;	// 活動終了時刻

		public List<ExpeditionMapInfo> 	GrabMapList;				// 抢地图信息
		private GS2U_ExpeditionBroadcastPos BroadCastPos;			// 广播位置消息结构

		/** 
		 * @brief 初期化.<br>
		 * ゲームオブジェクトの初期配置や、他クラスのインスタンス作成、成功する前提のデータロードなど。
		 */
		public override void Initialize()
		{
			m_msgReg = new NetMessageReg(
				NetMessageReg.Bind<GS2U_BiddingGuildMsg>(OnNetMessage),
				NetMessageReg.Bind<GS2U_GuildWar>(OnNetMessage),
				NetMessageReg.Bind<GS2U_GuildWarData>(OnNetMessage),
				NetMessageReg.Bind<GS2U_GuildIDList>(OnNetMessage),
				NetMessageReg.Bind<GS2U_GuildWarEnd>(OnNetMessage),

				NetMessageReg.Bind<GS2U_ExpeditionMapInfoList>(OnNetMessage),
				NetMessageReg.Bind<GS2U_ExpeditionGlobalMapInfoList>(OnNetMessage),
				NetMessageReg.Bind<GS2U_ExpeditionMapBattleInfoList>(OnNetMessage),
				NetMessageReg.Bind<GS2U_ExpeditionBroadcastPos>(OnNetMessage),
				NetMessageReg.Bind<GS2U_ExpeditionFinalInfo>(OnNetMessage),
				NetMessageReg.Bind<GS2U_ExpeditionQuenenState>(OnNetMessage)
			);
		}

		/** 
		 * @brief 後始末.<br>
		 * Initialize()で作成したクラスの破棄、ゲームオブジェクトの削除など。
		 */
		public override void Uninitialize()
		{
			if (m_msgReg != null)
			{
				m_msgReg.Dispose();
				m_msgReg = null;
			}

			BidList		= null;
			GuildResorce= 0;
			GroupList	= null;
			
			RankList	= null;
			PebbleList	= null;
			RemainTime	= 0;
			
			GuildList	= null;
			WarResult	= null;
			
			IsBidState	= false;
		}

		/** 
		 * @brief 入札活動の開始判定
		 */
		public bool IsBiding()
		{
			DateTime curDate = GameTime.GetCurDateTime;
			// Converts game time into the same week-second scale as the bounds. For example,
			// Tuesday 10:30:00 gives 86400*2+3600*10+60*30 = 210600, which lies inside the window.
			int curTime = 86400 * ((int)curDate.DayOfWeek) + 3600 * curDate.Hour + 60 * curDate.Minute + curDate.Second;
			if(curTime >= activityStart && curTime <= activityEnd)
				return true;
			else
				return false;
		}

		/** 
		 * @brief 入札共有UIから呼ばれる.<br>
		 * 挑戦する砦を選択する為のビューを生成し、ギルドリストをセットする
		 */
		public void RequestGuildBattle(ulong code)
		{
			// Uses the list from the last GS2U_GuildIDList message, so it is null until that
			// message arrives and again after Uninitialize.
			GuildSelectTarget.Open(GuildList, code);
		}
		
		/** 
		 * @brief 入札リスト受信(争奪戦発起イベント)
		 */
		private void OnNetMessage(GS2U_BiddingGuildMsg msg)
		{
			this.BidList	 = msg.m_list;
			this.GuildResorce= msg.m_resorce;
			
			// The list and resource are cached even when no panel is shown.
			if(IsBidState)
			{
				GuildBidPanel panel = GuildBidPanel.Open();
				panel.NotifyBidList(this.BidList);
				panel.NotifyResource(this.GuildResorce);
			}
		}
		
		/** 
		 * @brief グループ情報受信
		 */
		private void OnNetMessage(GS2U_GuildWar msg)
		{
			this.GroupList = msg.m_list;	//ここにはguildIDとgroupIDが含まれています
			
			// The group list panel opens only when the request did not come from an open bidding
			// window; otherwise the group list is just cached.
			if(!IsBidState)
			{
				GuildGroupPanel panel = GuildGroupPanel.Open();
				panel.NotifyGroupList(this.GroupList);
			}
		}
		
		/** 
		 * @brief 争奪戦情報受信
		 */
		private void OnNetMessage(GS2U_GuildWarData msg)
		{
			this.RankList	= msg.m_ranks;
			this.PebbleList = msg.m_pebbles;
			this.RemainTime = msg.m_syTime;
			
			// Each war data message replaces the rank, flag and timer caches. The cannon data is
			// passed straight to the panel and is not kept.
			GuildBattleInfoPanel panel = GuildBattleInfoPanel.Open();
			if(panel != null)
			{
				panel.NotifyRank(this.RankList);
				panel.NotifyPebble(this.PebbleList);
				panel.NotifyRemainTime(this.RemainTime);
				panel.NotifyCannon(msg.m_cannons);
			}
		}
		
		/** 
		 * @brief 争奪戦結果受信
		 */
		private void OnNetMessage(GS2U_GuildWarEnd msg)
		{
			this.WarResult = msg;
			GuildBattleResult panel = GuildBattleResult.Open();
			panel.NotifyWarResult(this.WarResult);
		}
		
		/** 
		 * @brief 小隊間ギルドリスト
		 */
		private void OnNetMessage(GS2U_GuildIDList msg)
		{
			// Only cached here; RequestGuildBattle reads it when the target selection view opens.
			this.GuildList = msg.m_list;
		}
		#region 抢城战

		private void OnNetMessage(GS2U_ExpeditionMapInfoList msg)
		{
			// A null message emits null, so listeners receive a cleared map list instead of the
			// previous one.
			GrabMapList = null;
			if(msg != null)
			{
				GrabMapList = msg.m_mapInfoList;
			}
			Game.Sig.Map.emit_GuildGrabMap(GrabMapList);
		}
		
		private void OnNetMessage(GS2U_ExpeditionGlobalMapInfoList msg)
		{
			//非活动地图
			if(!GuildGrabInfoPanel.IsInGuildMap())
				return;
			
			GuildGrabInfoPanel panel = GuildGrabInfoPanel.Open();
			if(panel != null)
			{
				// Sorts ascending by map id, so the panel gets entries in a fixed order whatever
				// order the server sent them in.
				if(msg.m_mapInfoList != null)
					msg.m_mapInfoList.Sort((ExpeditionGlobalMapInfo a, ExpeditionGlobalMapInfo b) =>
					{
						return (int)(a.m_mapid - b.m_mapid);
					});
				panel.NotifyAllInfo(msg.m_mapInfoList);
				panel.NotifyRemainTime(msg.m_leftSeconds);
			}
		}
		
		private void OnNetMessage(GS2U_ExpeditionMapBattleInfoList msg)
		{
			//非活动地图
			if(!GuildGrabInfoPanel.IsInGuildMap())
				return;
			
			GuildGrabInfoPanel panel = GuildGrabInfoPanel.Open();
			if(panel != null)
			{
				panel.NotifyCurInfo(msg);
			}
		}
		
		private void OnNetMessage(GS2U_ExpeditionBroadcastPos msg)
		{
			// Kept so that UserAcceptTeamInvite, which runs later from the dialog button, reads
			// the position and type of the latest broadcast.
			BroadCastPos = msg;
			// 弹出对话框(对话框事件内部处理) 
			ButtonInformation confirm = new ButtonInformation();
			ButtonInformation cancel = new ButtonInformation();
			
			confirm.buttonName = TextManager.Instance.GetTextConfirm();
			confirm.buttonDelegate = UserAcceptTeamInvite;
			
			cancel.buttonName = TextManager.Instance.GetTextCancel();
			cancel.buttonDelegate = UserRefuseTeamInvite;
			
			string sText = string.Empty;
			// The type picks the text template for the dialog. Any value other than 0 to 3 leaves
			// the text empty, but the dialog is still shown.
			switch(msg.m_type)
			{
			case 0:
				sText = string.Format(TextManager.Instance.GetText(TextDef.TYPE_180948), msg.m_broadcasterName);
				break;
			case 1:
				sText = string.Format(TextManager.Instance.GetText(TextDef.DIALOG_FIELD_10968), msg.m_broadcasterName);
				break;
			case 2:
				sText = string.Format(TextManager.Instance.GetText(TextDef.DIALOG_FIELD_273771), msg.m_broadcasterName);
				break;
			case 3:
				sText = string.Format(TextManager.Instance.GetText(TextDef.DIALOG_FIELD_136690), msg.m_broadcasterName);
				break;
			}
			
			SinglePanelMgr.Instance.MessagePanel(MsgType.SystemMsgNew, 
				sText,
				confirm,
				cancel,
				0,
				MsgPriority.Low);
		}

		private void OnNetMessage(GS2U_ExpeditionFinalInfo  msg)
		{
			if(msg != null)
			{
				if(msg.m_finalInfoList != null)
					msg.m_finalInfoList.Sort((ExpeditionFinalInfo a, ExpeditionFinalInfo b) =>
					{
						return (int)(a.m_mapid - b.m_mapid);
					});
			}

			GuildGrabResult panel = GuildGrabResult.Open();
			if(panel != null)
			{
				panel.NotifyResult(msg);
			}

			// The info panel is closed after the result panel has been given the final data.
			GuildGrabInfoPanel.Close();
		}
		
		
		private void OnNetMessage(GS2U_ExpeditionQuenenState  msg)
		{
		}


		private void UserAcceptTeamInvite(GameObject go)
		{
			// 判定合法性
			PelnoTra.Scene scene = WorldState.activeScene;
			// Types above 3 have no matching move target, so the handler ignores them. A missing
			// scene or broadcast also leaves nothing to do.
			if(scene == null || BroadCastPos == null || BroadCastPos.m_type > 3)
				return;
			
			ActionCmdController cmdCtrl = scene.GetLocalPlayerController();
			if(cmdCtrl == null)
				return;
			PlayerBT.Blackboard blackboard = (cmdCtrl as PlayerController).blackboard;
			if (blackboard == null)
				return;

			// 停止当前操作
			if (blackboard.autoAttack)
				blackboard.Erase_AutoAttack();

			// Auto attack, the current action, skill casting, combat and the position lock are all
			// cleared first, so none of them overrides the move written below.
			blackboard.controller.StopAction();
			blackboard.Write_BreakSkillFlag(true);
			blackboard.EraseCombat();
			blackboard.TerminateLockedPos();

			// 移动（中心点处理特殊）
			if(BroadCastPos.m_type == 0)
			{
				// Type 0 carries the target in the message. Its x and y become the X and Z of a
				// ground position at height 0.
				blackboard.Write_MoveTo(new Vector3(BroadCastPos.m_x, 0, BroadCastPos.m_y));
			}
			else
			{
				// 如果当前地图没有队伍，则不处理寻路
				Database.GlobalSetup setup = Database.GlobalSetup.Get("sixwar_bannerABC");
				// For types 1 to 3 the target comes from the sixwar_bannerABC setup table. Each
				// entry holds a list of map ids at index 0 and a banner list at index 1. The first
				// entry whose map list contains the current map decides the move.
				for(int i = 0; setup != null && setup.setpara != null && i < setup.setpara.GetArrayCount(); ++i)
				{
					Common.DataTable warList = setup.setpara.GetTable(i);
					if (warList == null || warList.GetArrayCount() < 2)
						continue;

					Common.DataTable mapList = warList.GetTable(0);
					for (int j = 0; mapList != null && j < mapList.GetArrayCount(); ++j)
					{
						if (mapList.GetInteger(j) == scene.mapId)
						{
							// 找到当前所处地图，执行后续操作
							Common.DataTable bannerList = warList.GetTable(1);
							// A banner list needs at least three entries, one for each of types 1
							// to 3; shorter lists are skipped.
							if (bannerList == null || bannerList.GetArrayCount() < 3)
								continue;

							// Type 1 maps to banner 0, type 2 to banner 1 and type 3 to banner 2.
							// Each banner holds X at index 0 and Z at index 1. If no entry matches
							// the current map, the player is only stopped and not moved.
							Common.DataTable infoList = bannerList.GetTable(BroadCastPos.m_type - 1);
							blackboard.Write_MoveTo(new Vector3((float)infoList.GetNumber(0), 0, (float)infoList.GetNumber(1)));
							return;
						}
					}
				}
			}
		}

		private void UserRefuseTeamInvite(GameObject go)
		{}

		#endregion
	}
}
