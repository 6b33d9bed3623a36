/*
 * Runs the team screen where the local team is listed, friends can be invited and the leader can
 * ask CrossSerPVEManager to enter a battle. Open creates or reactivates the scene and calls
 * OnOpened, which subscribes to TeamManager's member-changed event, sends the nearby and force
 * requests, and builds the first views. Team updates arrive in OnTeamMemberChanged, which builds
 * member rows through AddTeamMemberToList and SetupMember and then calls AfterTeamMemberChanged to
 * sync m_members with the leader's popup lists. Each row button stores a player or team id in its
 * UIEventListener parameter, and the click handlers read it back to send team operations. Update
 * greys friend rows every frame by invite eligibility.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;
using Daily;
using Database;
using PelnoTra;
using Locale;
using Pathea;
using Battle;
using AppCore;
using Network;
using Network.Messages;


public class CrossSerPVETeamPanel : UIScene {
	/// <summary>
	/// A scene already open is reactivated rather than loaded again, and OnOpened runs in both
	/// cases so the requests and the member list are redone on every open.
	/// </summary>
	public static CrossSerPVETeamPanel Open(){
		CrossSerPVETeamPanel obj = UIManager.Instance.FindUISceneByType<CrossSerPVETeamPanel>();
		if (obj == null)
			obj = UIManager.Instance.OpenScene<CrossSerPVETeamPanel>("UI/Panel/CrossSerPVE/CrossSerPVETeamPanel");
		else
			obj.gameObject.SetActive(true);
		
		obj.OnOpened();
		
		
		return obj;
	}

	/// <summary>
	/// Does nothing when no scene of this type exists; the close, minimize and start buttons all
	/// close through here.
	/// </summary>
	public static void Close()
	{
		CrossSerPVETeamPanel obj = UIManager.Instance.FindUISceneByType<CrossSerPVETeamPanel>();
		if (obj != null)
			UIManager.Instance.CloseScene(obj);
	}

	/// <summary>
	/// Template cloned for each team member row; Awake reassigns it from Anchor/teamTmp.
	/// </summary>
	[SerializeField]
	GameObject teamTmp;
	/// <summary>
	/// Template cloned for each friend row in OnFriendListChanged.
	/// </summary>
	[SerializeField]
	GameObject friendTmp;
	
	/// <summary>
	/// The selected index of either popup is used as an index into m_members, so the popup options
	/// and m_members must share one order, which AfterTeamMemberChanged keeps by filling both from
	/// a single loop.
	/// </summary>
	protected PopupList m_giveTeamOptions;
	protected PopupList m_RemoveOptions;
	
	/// <summary>
	/// Time.time stamps that the page handlers compare against to allow at most one refresh per
	/// page every two seconds.
	/// </summary>
	protected float m_lastRequestFriendTime = 0;
	protected float m_lastRequestNearbyTime = 0;
	protected float m_lastRequestNrTeamTime = 0;
	
	const int KMaxMemberNumber = 3;
	
	/// <summary>
	/// Local copy of the invite setting; it is flipped on each toggle click and sent to the server,
	/// not read back from the toggle.
	/// </summary>
	protected bool m_isAllowInvite = true;
	
	/// <summary>
	/// Ids of the non-leader teammates, filled only while the local player leads.
	/// </summary>
	protected List<UInt64> m_members = new List<UInt64>();
	/// <summary>
	/// Extra option labels handed to MutualPanel; OnClickMember clears it and adds at most the
	/// award-leader label.
	/// </summary>
	protected List<string> m_optEx = new List<string>();
	void Awake()
	{
		teamTmp = transform.Find("Anchor/teamTmp").gameObject;
		friendTmp = transform.Find("Anchor/friendTmp").gameObject;
		
		m_isAllowInvite = TeamManager.Instance.IsAllowedBeInvite();
		
		// buttons
		GameObject go = transform.FindChild("Anchor/Close").gameObject;
		if(go != null)
		{
			UIEventListener.Get(go).onClick = CloseBtnClick;
		}
		
		go = transform.Find("Anchor/minimize").gameObject;
		if (go != null)
		{
			UIEventListener.Get(go).onClick = MiniMizeClick;
		}
		go = transform.Find("Anchor/startBtn").gameObject;
		if (go != null)
		{
			UIEventListener.Get(go).onClick = StartBtnClick;
		}

		go = transform.FindChild("Anchor/refuseToggle").gameObject;
		if (go)
		{
			UIToggle checkbox = go.transform.GetComponent<UIToggle>();
			if (checkbox)
			{
				// The toggle means refusal, so it is checked when invites are not allowed.
				checkbox.value = !m_isAllowInvite;
			}
			// Bound to the button click rather than the toggle's value change, so
			// OnInviteStateChanged flips the flag once per click.
			EventDelegate.Add(go.GetComponent<UIButton>().onClick, OnInviteStateChanged);
		}

		Transform t = transform.FindChild("Anchor/GiveTeam");
		if(t != null)
		{
			m_giveTeamOptions = t.GetComponent<PopupList>();
			m_giveTeamOptions.changed += OnGiveTeamTo;
			
			// Stays hidden; AfterTeamMemberChanged refills its options but keeps it inactive.
			m_giveTeamOptions.gameObject.SetActive(false);
		}
		
		t = transform.FindChild("Anchor/remove");
		if(t != null)
		{
			m_RemoveOptions = t.GetComponent<PopupList>();
			m_RemoveOptions.changed += OnRemoveMember;
			
			// AfterTeamMemberChanged shows it only when the local player leads and has at least
			// one other member.
			m_RemoveOptions.gameObject.SetActive(false);
		}
		
		t = transform.FindChild("Anchor/leave");
		if (t)
		{
			// Hidden until OnTeamMemberChanged finds team data to show it for.
			t.gameObject.SetActive(false);
		}
		t = transform.FindChild("Anchor/Toggle_friend");
		if (t != null)
		{
			EventDelegate.Add(t.GetComponent<UIButton>().onClick, OnClickPageFriend);
		}
		t = transform.FindChild("Anchor/Toggle_player");
		if (t != null)
		{
			EventDelegate.Add(t.GetComponent<UIButton>().onClick, OnClickPageNearby);
		}
		t = transform.FindChild("Anchor/Toggle_team");
		if (t != null)
		{
			EventDelegate.Add(t.GetComponent<UIButton>().onClick, OnClickPageNearbyTeam);
		}
	}
	
	protected void OnOpened()
	{
		TeamManager.Instance.m_onTeamMemberChanged += OnTeamMemberChanged;
		
		TeamManager.Instance.Send_RequestNearbyPlayer();
		TeamManager.Instance.Send_RequestNearbyTeam();
		TeamManager.Instance.Send_RequestTeammateForce();

		// The friend page refreshes only if more than two seconds passed since the last stamp, and
		// all three stamps are then set to now. Example: first open at Time.time 10 compares 10 -
		// 0 > 2 and rebuilds; a reopen at 11 compares 11 - 10 = 1 and keeps the old list.
		OnClickPageFriend();
		m_lastRequestFriendTime = Time.time;
		m_lastRequestNearbyTime = Time.time;
		m_lastRequestNrTeamTime = Time.time;

		// Passing 0 as whoChanged takes the full-rebuild path with the current team data, which
		// may be null when not in a team.
		OnTeamMemberChanged(TeamManager.Instance.m_teamInfo, 0);
	}	
	
	/// <summary>
	/// Only the SendMail branch of OnMutualOption closes through here.
	/// </summary>
	protected void OnClosed()
	{
		UIManager.Instance.CloseScene(this);
	}
	
	void CloseBtnClick(GameObject obj)
	{
		Close();
	}
	
	void MiniMizeClick(GameObject obj)
	{
		Close();
	}
	void StartBtnClick(GameObject obj)
	{
		Mapsetting mapsetting = Mapsetting.Get((uint)6042);
		
		// If the scene assets are not available the method returns before closing any panel.
		if (!ResourcePatch.CheckSceneAssetFile(mapsetting.GetLevelName(), null))
		{
			return;
		}
		// not captain, can't start.
		if ((TeamManager.Instance.m_teamInfo != null) 
		    && (TeamManager.Instance.m_teamInfo.m_leaderID != LPersistentData.lpRoleId))
		{
			// With no team data this check is skipped, so a player without a team can go on to the
			// start request; only a teammate who is not the leader is refused here.
			SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.eCannotHandleBecauseYouAreNotLeader), null, null, 200, MsgPriority.Low, true);
		}
		else if (CrossSerPVEManager.Instance.BattleCount > 0)
		{
			// A positive BattleCount blocks the request and shows a prompt instead.
			SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.ePVETeamPanel_StartFail), null, null, 200, MsgPriority.Low, true);
		}
		else
		{
			CrossSerPVEManager.Instance.RequestEnterFumo();

		}
		
		// Runs after all three branches, so the team and daily panels close even when a prompt was
		// shown.
		Close();
		DailyManager.Instance.CloseDailyPanel();
	}
	
	protected override void OnPreDestroy()
	{
		// Removes the handler added in OnOpened so TeamManager stops calling into a destroyed
		// panel.
		TeamManager.Instance.m_onTeamMemberChanged -= OnTeamMemberChanged;
	}
	
	protected void OnGiveTeamTo(int idx, GameObject go)
	{
		// The index comes from the popup; a value past the current member count, for example 1
		// with one member, is dropped.
		if( idx < 0 || idx >= m_members.Count )
			return;
		
		TeamManager.Instance.Send_TeamOperate( TeamManager.TTeamOpType.ETeamOpType_AwardLeader, m_members[idx] );
	}
	
	protected void OnRemoveMember(int idx, GameObject go)
	{
		if( idx < 0 || idx >= m_members.Count )
			return;
		
		TeamManager.Instance.Send_TeamOperate( TeamManager.TTeamOpType.ETeamOpType_RemoveMember, m_members[idx] );
	}
	
	/// <summary>
	/// whoChanged 0 destroys and rebuilds every member row and updates the leave button; any other
	/// id updates only the row named by that id. Both paths end in AfterTeamMemberChanged.
	/// </summary>
	protected void OnTeamMemberChanged(TeamManager.TeamInfo data, UInt64 whoChanged)
	{
		if(UIManager.Instance.FindUISceneByType<CrossSerPVETeamPanel>() == null)
			return;
		
		Transform pivot = transform.FindChild("Anchor/Members/Grid");
		if (pivot != null)
		{
			if( whoChanged == 0 )
			{
				
				Transform leave = transform.FindChild("Anchor/leave");
				if (leave)
				{
					// The conditional's two branches are both UInt64, so the parameter is boxed as
					// UInt64, matching the unboxing in OnLeaveTeamClick.
					leave.gameObject.SetActive(data != null);
					UIEventListener elistener = UIEventListener.Get(leave.gameObject);
					elistener.onClick = OnLeaveTeamClick;
					elistener.parameter = data == null ? (UInt64)0 : data.m_leaderID;
				}
				foreach (Transform child in pivot)
				{
					GameObject.Destroy(child.gameObject);
				}
				
				UIGrid grid = pivot.GetComponent<UIGrid>();
				UIScrollView scrollView = pivot.parent.GetComponent<UIScrollView>();
				
				// The leader always takes slot 0 and the other members take slots 1, 2 and so on
				// in list order, whatever index the leader has in m_members.
				int othersIndex = 1;
				
				int cellHeight = 138;
				if( grid != null )
					cellHeight = (int)grid.cellHeight;
				
				Vector2 viewSize = Vector2.zero;
				if( scrollView != null )
					viewSize = scrollView.transform.GetComponent<UIPanel>().GetViewSize();
				
				if ( data != null )
				{
					for (int i = 0; i < data.m_members.Count; ++i)
					{
						if (data.m_members[i] != null)
						{
							int idx = data.m_members[i].m_playerID == data.m_leaderID ? 0 : othersIndex++;
							GameObject gotAdd = AddTeamMemberToList( pivot, teamTmp, data.m_members[i], data.m_leaderID, idx );
							
							// Rows are placed from the top of the view down. Example: view height
							// 414 and cell height 138 give y 207 - 69 = 138 for the leader, 207 -
							// 207 = 0 for slot 1 and -138 for slot 2.
							gotAdd.transform.localPosition = new Vector3( 0, viewSize.y / 2 - cellHeight * (idx + 0.5f), 0 );
						}
					}
				}
				
			}
			else
			{
				// Finds the row by its name, which AddTeamMemberChanged set to the player id; a
				// missing row or member leaves the list as it is.
				Transform tm = pivot.FindChild(whoChanged.ToString());
				
				// This path reads data without a null check, so it relies on team data being
				// present whenever an id is passed.
				TeamManager.TeamMember member = data.GetMember( whoChanged );
				
				if( tm != null && member != null )
				{
					SetupMember( tm.gameObject, member, data.m_leaderID );
				}
				
			}
		}
		
		AfterTeamMemberChanged();
		
	}
	
	protected void OnFriendListChanged(Dictionary<UInt64, FriendInfo> data)
	{
		if(UIManager.Instance.FindUISceneByType<CrossSerPVETeamPanel>() == null)
			return;
		
		Transform pivot = transform.FindChild("Anchor/friendPanel/Grid");
		if (pivot != null)
		{
			foreach (Transform child in pivot)
			{
				GameObject.Destroy(child.gameObject);
			}
			// Null data leaves the list empty after the old rows are cleared.
			if( data != null )
			{
				foreach( FriendInfo info in data.Values )
					AddFriendToList(pivot, friendTmp, info);
			}
			
			UIGrid grid = pivot.GetComponent<UIGrid>();
			if( grid != null )
			{
				// New rows are all created at the origin, so the grid has to lay them out again
				// and the scroll view returns to its start.
				grid.repositionNow = true;
			}
			
			UIScrollView scrollView = pivot.parent.GetComponent<UIScrollView>();
			if( scrollView != null )
			{
				scrollView.ResetPosition();
			}
		}
		
	}
	protected void OnInviteStateChanged()
	{
		// Flips first and then sends the new value, so the server gets the state the toggle now
		// shows.
		m_isAllowInvite = !m_isAllowInvite;
		TeamManager.Instance.Send_ChangeInviteState(m_isAllowInvite);
	}
	/// <summary>
	/// The row is named by friend id, and SetState parses that name back to ask whether the friend
	/// can be invited.
	/// </summary>
	private void AddFriendToList(Transform parent, GameObject prefab, FriendInfo info)
	{
		GameObject item = GameObject.Instantiate( prefab ) as GameObject;
		item.SetActive(true);
		if( info != null && item != null )
		{
			//item
			item.transform.parent = parent;
			item.transform.localPosition = Vector3.zero;
			item.transform.localScale = Vector3.one;
			item.layer = parent.gameObject.layer;
			item.name = info.m_friendID.ToString();
			
			//item listener
			Transform sub = item.transform.FindChild("Button");
			UIEventListener listener = UIEventListener.Get(sub.gameObject);
			listener.onClick = OnInviteFriend;
			listener.parameter = info.m_friendID;
			
			//name
			UILabel val = item.transform.FindChild("name").GetComponent<UILabel>();
			if (val)
			{
				val.text = info.m_friendName;
			}
			//level
			val = item.transform.FindChild("level").GetComponent<UILabel>();
			if (val)
			{
				val.text = info.m_friendLevel.ToString();
			}
			//career
			val = item.transform.FindChild("career").GetComponent<UILabel>();
			if (val)
			{
				val.text = PlayerCareer.GetCareerName(info.m_friendCareer);
			}
		}
	}
	private void AddNearbyTeamToList(Transform parent, GameObject prefab, NearTeamInfo info)
	{
		// Team rows are named by leader name, while the button parameter holds the team id that
		// OnApplyInTeam reads back.
		GameObject item = GameObject.Instantiate( prefab ) as GameObject;
		if( info != null && item != null )
		{
			//item
			item.transform.parent = parent;
			item.transform.localPosition = Vector3.zero;
			item.transform.localScale = Vector3.one;
			item.layer = parent.gameObject.layer;
			item.name = info.m_leaderName;
			
			//item listener
			Transform sub = item.transform.FindChild("Button");
			UIEventListener listener = UIEventListener.Get(sub.gameObject);
			listener.onClick = OnApplyInTeam;
			listener.parameter = info.m_teamID;
			
			//name
			UILabel val = item.transform.FindChild("name").GetComponent<UILabel>();
			if (val)
			{
				val.text = info.m_leaderName.ToString();
			}
			//level
			val = item.transform.FindChild("level").GetComponent<UILabel>();
			if (val)
			{
				val.text = info.m_leaderLevel.ToString();
			}
			//team size
			val = item.transform.FindChild("teamNum").GetComponent<UILabel>();
			if (val)
			{
				val.text = info.m_numberOfTeam.ToString();
			}
		}
	}
	private void AddNearbyFriendToList(Transform parent, GameObject prefab, BlackOrNearbyinfo info)
	{
		// Rows for nearby players use the same invite handler and id naming as friend rows.
		GameObject item = GameObject.Instantiate( prefab ) as GameObject;
		if( info != null && item != null )
		{
			//item
			item.transform.parent = parent;
			item.transform.localPosition = Vector3.zero;
			item.transform.localScale = Vector3.one;
			item.layer = parent.gameObject.layer;
			item.name = info.m_friendID.ToString();
			
			//item listener
			Transform sub = item.transform.FindChild("Button");
			UIEventListener listener = UIEventListener.Get(sub.gameObject);
			listener.onClick = OnInviteFriend;
			listener.parameter = info.m_friendID;
			
			//name
			UILabel val = item.transform.FindChild("name").GetComponent<UILabel>();
			if (val)
			{
				val.text = info.m_friendName;
			}
			//level
			val = item.transform.FindChild("level").GetComponent<UILabel>();
			if (val)
			{
				val.text = info.m_friendLevel.ToString();
			}
			//career
			val = item.transform.FindChild("career").GetComponent<UILabel>();
			if (val)
			{
				val.text = PlayerCareer.GetCareerName(info.m_friendCareer);
			}
		}
	}
	
	private GameObject AddTeamMemberToList(Transform parent, GameObject prefab, TeamManager.TeamMember info, UInt64 leaderID, int idx)
	{
		GameObject item = GameObject.Instantiate( prefab ) as GameObject;
		// The template is inactive, so each clone is activated before it is placed.
		item.SetActive(true);
		if( item != null )
		{
			//item
			item.transform.parent = parent;
			item.transform.localPosition = Vector3.zero;
			item.transform.localScale = Vector3.one;
			item.layer = parent.gameObject.layer;
			// The row is named by player id, which the single-member update looks it up by.
			item.name = info.m_playerID.ToString();
			
			SetupMember(item, info, leaderID);
		}
		return item;
	}
	/// <summary>
	/// A null info fills the row with the local player's own name, level, career and force and
	/// attaches no buttons or click handler.
	/// </summary>
	void SetupMember(GameObject item, TeamManager.TeamMember info, UInt64 leaderID)
	{
		if (item == null)
			return;
		
		item.SetActive(true);
		
		RolePropertyComponent props = LPersistentData.props;
		
		bool isLocalPlayerLeader = true;
		bool isLeader = false;
		
		LocalPlayer lp = WorldState.activeScene.GetLocalPlayer();
		
		// Force is read from the local player in the active scene; the code assumes that player
		// exists.
		UInt64 force = (ulong)(lp.GetForce());
		if (info != null)
		{
			UInt64 lp_id = props.GetBaseProp<UInt64>(RolebaseAttribute.RoleID);
			isLocalPlayerLeader = (lp_id == leaderID);
			isLeader = (info.m_playerID == leaderID);
			if (info.m_playerID == lp_id)
				
				info.m_force = force;
		}
		Transform t = item.transform.FindChild("giveTeam");
		if (t)
		{
			// Give-leader and remove stay visible only when the local player leads and this row is
			// someone else; for the leader's own row or a non-leader viewer they are hidden.
			if (info == null || !isLocalPlayerLeader || (isLocalPlayerLeader && isLeader != false))
			{
				t.gameObject.SetActive(false);
			}
			else
			{
				UIEventListener listener = UIEventListener.Get(t.gameObject);
				listener.onClick = OnGiveLeader;
				listener.parameter = info.m_playerID;
			}
		}
		
		t = item.transform.FindChild("remove");
		if (t)
		{
			if (info == null || !isLocalPlayerLeader || (isLocalPlayerLeader && isLeader != false))
			{
				t.gameObject.SetActive(false);
			}
			else
			{
				UIEventListener listener = UIEventListener.Get(t.gameObject);
				listener.onClick = OnRemoveMember;
				listener.parameter = info.m_playerID;
			}
		}
		//name
		UILabel val = item.transform.FindChild("name").GetComponent<UILabel>();
		if (val)
		{
			val.text = info == null ? props.GetBaseProp<string>(RolebaseAttribute.Name) : info.m_playerName;
		}
		//level
		val = item.transform.FindChild("level").GetComponent<UILabel>();
		if (val)
		{
			val.text = info == null ? props.GetBaseProp<int>(RolebaseAttribute.Level).ToString() : info.m_level.ToString();
		}
		
		Transform head = item.transform.FindChild("team");
		if (head != null)
		{
			head.gameObject.SetActive(isLeader);
		}
		
		int careerID = info == null ? props.GetBaseProp<int>(RolebaseAttribute.Career) : info.m_career;
		
		UISprite sp = item.transform.FindChild("roleHead").GetComponent<UISprite>();
		if (sp)
		{
			sp.spriteName = PlayerCareer.GetCareerHead(careerID);
			if (sp.atlas != null)
			{
				var da = sp.atlas.GetSprite(sp.spriteName);
				if (da != null)
				{
					sp.width = da.width;
					sp.height = da.height;
				}
			}
			// Offline members get a grey head and career icon; a null info, meaning the local
			// player, stays white.
			sp.color = (info != null && !info.m_isOnline) ? Color.gray : Color.white;
		}
		
		val = item.transform.FindChild("carrer").GetComponent<UILabel>();
		if (val)
		{
			val.text = PlayerCareer.GetCareerName(careerID);
		}
		sp = item.transform.FindChild("carrerIcon").GetComponent<UISprite>();
		if (sp)
		{
			sp.spriteName = PlayerCareer.GetCareerHeadIcon(careerID);
			sp.color = (info != null && !info.m_isOnline) ? Color.gray : Color.white;
		}
		val = item.transform.FindChild("Force").GetComponent<UILabel>();
		if (val)
		{
			val.text = info != null ? info.m_force.ToString() : force.ToString();
		}
		
		//set listener 
		if (info != null)
		{
			// The collider is sized from the row's own sprite so the whole row takes the click.
			UISprite image = item.transform.GetComponent<UISprite>();
			BoxCollider box = NGUITools.AddMissingComponent<BoxCollider>(item);
			box.size = new Vector3(image.width, image.height);
			
			UIEventListener listener = UIEventListener.Get(item);
			listener.parameter = info.m_playerID;
			listener.onClick = OnClickMember;
		}
	}

	void OnClickMember(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		
		if( listener && TeamManager.Instance.m_teamInfo != null)
		{
			UInt64 id = (UInt64)listener.parameter;
			bool isFriend = (FriendsManager.Instance.GetFriendInfo(id) != null);
			
			TeamManager.TeamMember memberInfo = TeamManager.Instance.m_teamInfo.GetMember(id);
			if( memberInfo != null )
			{
				m_optEx.Clear();
				if( TeamManager.Instance.isLpLeader() && id != TeamManager.Instance.m_teamInfo.m_leaderID )
				{
					m_optEx.Add(TextManager.GetText_S(TextDef.eTeamPanel_AwardLeader));
				}
				
				// Each MutualPanel option is the bit 1 shifted by its enum value; add-friend is
				// set only for non-friends, and block, mail and the extra option are always set.
				uint option = (isFriend ? 0u : 1u << (int)MutualPanel.TOption.AddFriend);
				option |= (1u << (int)MutualPanel.TOption.AddBlack) 
						| (1u << (int)MutualPanel.TOption.SendMail)
						| (1u << (int)MutualPanel.TOption.Ex);
				
				MutualPanel panel = MutualPanel.Open(memberInfo.m_playerName, id, memberInfo.m_code, 
				                                     option, go, m_optEx);
				panel.onOption = OnMutualOption;
			}
		}
	}
	
	bool OnMutualOption(MutualPanel.TOption opt, UInt64 id, UInt64 code, string name, int ex)
	{
		// The extra option is award leader, the only label OnClickMember adds to m_optEx.
		if( opt == MutualPanel.TOption.Ex )
		{
			TeamManager.Instance.Send_TeamOperate(TeamManager.TTeamOpType.ETeamOpType_AwardLeader, id);
			return true;
		}
		else if( opt == MutualPanel.TOption.SendMail )
		{
			OnClosed();
		}
		
		return false;
	}
	
	void OnClickPageFriend()
	{
		// Rebuilds from FriendsManager's cached dictionary without a server request, at most once
		// every two seconds.
		if( Time.time - m_lastRequestFriendTime > 2.0f )
		{
			m_lastRequestFriendTime = Time.time;
			OnFriendListChanged(FriendsManager.Instance.friendDict);
		}
	}
	
	void OnClickPageNearby()
	{
		// Only sends the request; nothing in this class draws the reply.
		if( Time.time - m_lastRequestNearbyTime > 2.0f )
		{
			m_lastRequestNearbyTime = Time.time;
			TeamManager.Instance.Send_RequestNearbyPlayer();
		}
	}
	
	void OnClickPageNearbyTeam()
	{
		if( Time.time - m_lastRequestNrTeamTime > 2.0f )
		{
			m_lastRequestNrTeamTime = Time.time;
			
			TeamManager.Instance.Send_RequestNearbyTeam();
		}
	}
	
	void OnInviteFriend( GameObject go )
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if( listener )
		{
			UInt64 id = (UInt64)listener.parameter;
			TeamManager.Instance.Send_TeamOperate(TeamManager.TTeamOpType.ETeamOpType_Invite, id);
		}
	}
	void OnApplyInTeam(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener)
		{
			// Unboxing needs the exact stored type, so the parameter must have been boxed as
			// Int64; it is then converted to UInt64 for the request.
			Int64 id = (Int64)listener.parameter;
			
			TeamManager.Instance.Send_TeamOperate(TeamManager.TTeamOpType.ETeamOpType_ApplyIn, (UInt64)id);
		}
	}
	void OnGiveLeader( GameObject go )
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if( listener )
		{
			UInt64 id = (UInt64)listener.parameter;
			TeamManager.Instance.Send_TeamOperate(TeamManager.TTeamOpType.ETeamOpType_AwardLeader, id);
		}
	}
	void OnRemoveMember( GameObject go )
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if( listener )
		{
			UInt64 id = (UInt64)listener.parameter;
			TeamManager.Instance.Send_TeamOperate(TeamManager.TTeamOpType.ETeamOpType_RemoveMember, id);
		}
	}
	void OnLeaveTeamClick(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if( listener )
		{
			UInt64 id = (UInt64)listener.parameter;
			// The stored leader id is read but the leave request takes no id.
			TeamManager.Instance.Send_LeaveAwayTeam();
		}
	}
	
	/// <summary>
	/// Builds the non-leader names and ids only when the local player leads; otherwise both stay
	/// empty, which clears m_members and hides the remove popup.
	/// </summary>
	void AfterTeamMemberChanged()
	{
		bool isLocalPlayerLeader = false;
		bool changed = false;
		List<string> names = new List<string>();
		List<UInt64> ids = new List<UInt64>();
		
		if( TeamManager.Instance.isInTeam() )
		{
			TeamManager.TeamInfo info = TeamManager.Instance.m_teamInfo;
			
			LocalPlayer lp = WorldState.activeScene.GetLocalPlayer();
			UInt64 id = lp.props.GetBaseProp<UInt64>(RolebaseAttribute.RoleID);
			UInt64 leaderID = info.m_leaderID;
			
			isLocalPlayerLeader = (id == leaderID);
			
			if( isLocalPlayerLeader )
			{
				for(int i = 0; i < info.m_members.Count; ++i)
				{
					if( info.m_members[i].m_playerID != leaderID)
					{
						names.Add(info.m_members[i].m_playerName);
						ids.Add(info.m_members[i].m_playerID);
					}
				}
			}
		}
		
		// Lists are compared as sets: equal counts, then each side must contain every item of the
		// other. Example: stored A, B against new B, A counts as unchanged and the popups are left
		// alone.
		changed = m_members.Count != ids.Count;
		
		if( !changed )
		{
			for(int i = 0; i < m_members.Count; ++i)
			{
				if( (changed = !ids.Contains(m_members[i])) == true )
					break;
			}
		}
		
		if( !changed )
		{
			for(int i = 0; i < ids.Count; ++i)
			{
				if( (changed = !m_members.Contains(ids[i])) == true )
					break;
			}
		}
		
		if( changed )
		{
			m_members.Clear();
			for(int i = 0; i < ids.Count; ++i)
			{
				m_members.Add(ids[i]);
			}
			
			if( m_RemoveOptions != null )
				m_RemoveOptions.gameObject.SetActive( isLocalPlayerLeader && m_members.Count > 0 );
			if( isLocalPlayerLeader && m_RemoveOptions != null )
				m_RemoveOptions.SetOptions( names, PopupList.Expanding.Up, null);
			
			if( m_giveTeamOptions != null )
				m_giveTeamOptions.gameObject.SetActive( false );
			if( isLocalPlayerLeader && m_giveTeamOptions != null )
				m_giveTeamOptions.SetOptions( names, PopupList.Expanding.Up, null);
		}
	}
	
	void SetState(Transform item)
	{
		if(item)
		{
			// The row name is the friend id set in AddFriendToList; Convert.ToUInt64 turns it back
			// into the id for the invite check.
			bool enable = TeamManager.Instance.IsInviteAble(Convert.ToUInt64(item.name));
			
			Transform sub = item.FindChild("Button");
			if( sub != null )
				sub.GetComponent<UIButton>().enabled = enable;
			Transform ssub = sub.FindChild("Background");
			UISprite sprite = ssub == null ? null : ssub.GetComponent<UISprite>();
			if(sprite != null)
				sprite.color = (enable ? Color.white : Color.gray);
			
			ssub = sub.FindChild("Flag");
			sprite = ssub == null ? null : ssub.GetComponent<UISprite>();
			if(sprite != null)
				sprite.color = (enable ? Color.white : Color.gray);
			
			ssub = sub.FindChild("Label");
			sprite = ssub == null ? null : ssub.GetComponent<UISprite>();
			if(sprite != null)
				sprite.color = (enable ? Color.white : Color.gray);
		}
	}
	
	void Update()
	{
		// Runs every frame so invite buttons follow changes in eligibility without a list rebuild.
		Transform pivot = transform.FindChild("Anchor/friendPanel/Grid");
		
		for (int i = 0; i < pivot.childCount; i++)
		{
			SetState(pivot.GetChild(i));
		}
		

	}
}
