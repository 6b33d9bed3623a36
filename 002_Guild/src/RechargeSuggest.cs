/*
 * Builds a recharge-suggestion panel and lets the player claim pending recharge rewards. Awake
 * wires the two buttons, computes which rewards are claimable, and starts SetupUI as a coroutine,
 * which fills labels and two reward grids once the local player's career is known.
 * CanGetSomeReward decodes the server's claimed-reward record and stores the highest claimable
 * levels in m_accLevel and m_7dayLevel. OnClickGetAll sends claim requests from those two fields,
 * so they must have been set by RefreshButtonGetAll first. Update refreshes the remaining-time
 * label once per second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Goods;

public class RechargeSuggest : MonoBehaviour {

    /// <summary>
    /// Count of RechargeFirstAD entries, in key order, shown in the Reward1 grid; entries from this
    /// index onward go to the Reward2 grid.
    /// </summary>
    const int KReward1MaxNum = 3;

	private UILabel m_time;

	private float m_timer = 0f;	// every 1 sec update remainSec

	// accmulate recharge level which can get
	private int m_accLevel = 0;

	// 7day recharge level which can get
	private int m_7dayLevel = 0;

	void Awake()
	{
		Transform recharge = transform.FindChild("Recharge");
		if (recharge) {
			UIEventListener.Get(recharge.gameObject).onClick = OnClickRecharge;	
		}
		Transform getAll = transform.FindChild("GetAll");
		if (getAll) {
			UIEventListener.Get(getAll.gameObject).onClick = OnClickGetAll;	
			// Also fills m_accLevel and m_7dayLevel, which OnClickGetAll relies on; if there is no
			// GetAll child, both stay 0 and no claim is sent.
			RefreshButtonGetAll();
		}

		// remain time
		Transform trans = transform.FindChild("Time");
		m_time = (trans==null) ? null : trans.GetComponent<UILabel>();

		// The coroutine runs on the activity panel, not on this component, so it follows that
		// panel's lifetime.
		RechargeActivityPanel.panel.StartCoroutine(SetupUI());
	}

	void Update () {
		m_timer += Time.deltaTime;
		if (m_timer >= 1f) {
			// Resetting to 0 rather than subtracting 1 drops the overshoot, so updates are at
			// least one second apart.
			m_timer = 0;
			if (m_time) {
				m_time.text = RechargeActivityPanel.remainSec;
			}
		}
	}

	IEnumerator SetupUI()
	{
		Database.RechargeFirst first = Database.RechargeFirst.Get(3);
		string notice = Locale.TextManager.GetText_S(Locale.TextDef.recharge_activity_suggest_notice);

		// suggest diamond activity
		Transform trans = transform.FindChild("Reward1/Text");
		UILabel lb = (trans==null) ? null : trans.GetComponent<UILabel>();
		if (lb) {
			string msg = Locale.TextManager.GetText_S(Locale.TextDef.recharge_activity_suggest_need);
			// Uses the RechargeFirst record with key 3; if it is missing, the shown amount is 0.
			msg = string.Format(msg, "[ffff00]"+((first!=null)?first.diamond:0)+"[-]");
			lb.text = msg;
		}

		// suggest accmulate recharge
		trans = transform.FindChild("Reward2/Text");
		lb = (trans==null) ? null : trans.GetComponent<UILabel>();
		if (lb) {
			Database.RechargeAccumulation calc = Database.RechargeAccumulation.Get(4);
			// The difference between accumulation record 4 and first-recharge record 3, e.g. 1000
			// - 300 gives 700; 0 if either record is missing.
			int amount = ((calc!=null) && (first!=null)) ? (calc.diamond-first.diamond) : 0;
			string msg = Locale.TextManager.GetText_S(Locale.TextDef.recharge_activity_suggest_add_need);
			msg = string.Format(msg, "[ffff00]"+amount+"[-]");
			lb.text = msg;
		}
		trans = transform.FindChild("Reward2/Text1");
		lb = (trans==null) ? null : trans.GetComponent<UILabel>();
		if (lb) {
			lb.text = notice;
		}

		// get the localplayer career
		PelnoTra.Scene scene = WorldState.activeScene;
		// Polls every second until a scene exists, then every two seconds until it has a local
		// player; the reward grids depend on the career.
		while (scene==null) {
			yield return new WaitForSeconds(1f);
			scene = WorldState.activeScene;
		}
		PelnoTra.LocalPlayer lp = scene.GetLocalPlayer();
		while (lp==null) {
			yield return new WaitForSeconds(2f);
			lp = scene.GetLocalPlayer();
		}
		int carrer = (int)lp.GetProp_Career();

		// the first rewards for recharge
		{
			Transform gridTrans = transform.FindChild("Reward1/List/Grid");
			UIGrid grid = (gridTrans==null) ? null : gridTrans.GetComponent<UIGrid>();
			// Child 0 is the template cloned when the grid has fewer than KReward1MaxNum children.
			Transform prefabTrans = (gridTrans==null) ? null : gridTrans.transform.GetChild(0);
			GameObject prefab = (prefabTrans==null) ? null : prefabTrans.gameObject;
			if (grid) {
				// set the first reward info
				List<int> ids = Database.RechargeFirstAD.GetKeys(true);
				for (int i=0; i<ids.Count && i<KReward1MaxNum; i++) {
					GameObject go = null;
					if (i < gridTrans.childCount) {
						go = gridTrans.GetChild(i).gameObject;
					} else {
						go = NGUITools.AddChild(gridTrans.gameObject, prefab);
					}

					Database.RechargeFirstAD config = Database.RechargeFirstAD.Get(ids[i]);
					Database.RechargeFirstAD.Reward[] rewards = config.reward;
					Database.RechargeFirstAD.Reward reward = null;
					for (int j=0; j<rewards.Length; j++) {
						// Takes the first reward whose carrer equals the player's career or is 0;
						// with no match the slot is hidden below.
						if (rewards[j].carrer==carrer || rewards[j].carrer==0) {
							reward = rewards[j];
							break;
						}
					}
					SetupReward1(go, reward);
					go.SetActive(reward!=null);

					// wait for refresh ui
					UIGrid uigrid = gridTrans.GetComponent<UIGrid>();
					UIScrollView scroll = gridTrans.parent.GetComponent<UIScrollView>();
					if (uigrid) {
						uigrid.repositionNow = true;
					}
					if (scroll) {
						scroll.ResetPosition();
					}
					// Yields after each slot so the grid repositions and the scroll view resets
					// with the new child before the next one is added.
					yield return new WaitForEndOfFrame();
				}
			}
		}

		int idx = 0;	// child index
		// the rewards for  accmulate recharge
		{
			Transform gridTrans = transform.FindChild("Reward2/List/Grid");
			if (gridTrans) {
				// set the id sorted rewards
				List<int> ids = Database.RechargeFirstAD.GetKeys(true);
				// Skips the first KReward1MaxNum keys already shown in Reward1.
				for (int i=KReward1MaxNum; i<ids.Count; i++) {
					Database.RechargeFirstAD config = Database.RechargeFirstAD.Get(ids[i]);
					Database.RechargeFirstAD.Reward[] rewards = config.reward;
					Database.RechargeFirstAD.Reward reward = null;
					for (int j=0; rewards!=null&&j<rewards.Length; j++) {
						if (rewards[j].carrer==carrer || rewards[j].carrer==0) {
							reward = rewards[j];
							break;
						}
					}
					// Entries with no matching reward are skipped without consuming a child index,
					// so the filled children stay contiguous.
					if (reward==null)
						continue;
					if (reward.carrer!=0 && reward.carrer!=carrer)
						continue;

					// get the goods data
					Database.Item item = null;
					Database.Equipment equip = null;
					bool isItem = reward.id < 30000;
					if (isItem) {	// item id < 30000
						item =  Database.Item.Get(reward.id);
					} else {	// equipment id start from 30000
						equip = Database.Equipment.Get(reward.id);
					}

					// fill grid
					GoodGrid ggd = null;
					// Reuses an existing child at idx when there is one; otherwise it creates a
					// GoodGrid and parents it under the grid with identity transform and the
					// grid's layer so it renders in the same UI.
					if (gridTrans.childCount > idx) {
						ggd = gridTrans.GetChild(idx).GetComponent<GoodGrid>();
						if (isItem) {
							ggd.Set(item, reward.param);
						} else {
							ggd.Set(equip, reward.param);
						}
						ggd.name = reward.id + "";

					} else {
						// create goodgrid
						if (isItem) {
							ggd = GoodGrid.Create(item, reward.param);
						} else {
							ggd = GoodGrid.Create(equip,reward.param);
						}
						ggd.name = reward.id + "";

						Transform t = ggd.transform;
						t.parent = gridTrans.transform;
						t.localPosition = Vector3.zero;
						t.localRotation = Quaternion.identity;
						t.localScale = Vector3.one;	
						ggd.gameObject.layer = gridTrans.gameObject.layer;
					}

					// wait for refresh ui
					yield return new WaitForEndOfFrame();
					UIGrid uigrid = gridTrans.GetComponent<UIGrid>();
					UIScrollView scroll = gridTrans.parent.GetComponent<UIScrollView>();
					if (uigrid) {
						uigrid.repositionNow = true;
					}
					if (scroll) {
						scroll.ResetPosition();
					}

					idx += 1;
				}
			}
		}
	}

	// setup reward1 gameobject
	private void SetupReward1(GameObject go, Database.RechargeFirstAD.Reward reward)
	{
		// Does nothing when either argument is null; the caller hides the slot in that case.
		if (go!=null && reward != null)
		{	
			// get data
			Database.Item item = null;
			Database.Equipment equip = null;
			bool isItem = reward.id < 30000;
			if (isItem) {
				item =  Database.Item.Get(reward.id);
			} else {
				equip = Database.Equipment.Get(reward.id);
			}

			Transform trans = go.transform.FindChild("Desc");
			UILabel lb = (trans == null) ? null : trans.GetComponent<UILabel>();
			if (lb) {
				lb.text = isItem ? ((item != null)?item.name : string.Empty) : ((equip != null)?equip.Name:string.Empty);
				// Items are coloured by their quality; equipment uses reward.param as the colour
				// key.
				lb.color = GoodsValue.GetColor(isItem ? (item != null ? item.quality : 0) : reward.param);
			}

			// grid
			trans = go.transform.FindChild("Icon");
			if (trans) {	
				GoodGrid ggd = null;
				if (trans.childCount > 0) {
					ggd = trans.GetChild(0).GetComponent<GoodGrid>();
					if (isItem) {
						ggd.Set(item, reward.param);
					} else {
						ggd.Set(equip, reward.param);
					}
					
					ggd.name = reward.id + "";

				} else {
					if (isItem) {
						ggd = GoodGrid.Create(item, reward.param);
					} else {
						ggd = GoodGrid.Create(equip, reward.param);
					}
					ggd.name = reward.id + "";

					Transform t = ggd.transform;
					t.parent = trans.transform;
					t.localPosition = Vector3.zero;
					t.localRotation = Quaternion.identity;
					t.localScale = Vector3.one;
					ggd.gameObject.layer = trans.gameObject.layer;
				}
				
				// An empty path is passed when the reward has no effect flag.
				ggd.SetEffect(reward.effect ? "UI/Skin/ItemEffect" : string.Empty);
			} 
		}
	}

    public void RefreshButtonGetAll()
    {
		bool res = CanGetSomeReward();
		SetButtonGet(res);
    }

	// if user can get reward, enable the button
	private void SetButtonGet(bool enable)
	{
		Transform trans = transform.FindChild("GetAll");
		if (trans) {
			UIButtonColor com = trans.GetComponent<UIButtonColor>();
			if (com) com.enabled = enable;
			
			BoxCollider clider = trans.GetComponent<BoxCollider>();
			if (clider) clider.enabled = enable;
			
			UISprite spr = trans.GetComponent<UISprite>();
			if (spr) spr.color = enable ? Color.white : Color.gray;
			
			UILabel lb = trans.FindChild("Text").GetComponent<UILabel>() ;
			if (lb) lb.color = enable ? Color.white : Color.gray;
		}
	}

    /// <summary>
    /// Returns true when any accumulation or 7-day record is claimable, and records the highest
    /// claimable id of each kind in m_accLevel and m_7dayLevel.
    /// </summary>
    private bool CanGetSomeReward()
    {
		bool res = false;

		// server reward record
		uint vipLevel = 0;
		uint reward = 0;
		Singleton<GameSettingData>.Instance.TryGetServerDataFromDict((ushort)GameSetting.LocalPresetIds.LAID_MYVIPLEVEL, out vipLevel);
		Singleton<GameSettingData>.Instance.TryGetServerDataFromDict((ushort)GameSetting.LocalPresetIds.LAID_VIPACCUMULATION, out reward);
		// The server value packs two claimed levels: the low 16 bits for accumulation, the high 16
		// bits for 7-day; e.g. 0x00020001 gives 1 and 2.
		int accmuVipReward = (int)(reward&0xFFFF);
		int day7VipReward = (int)(reward>>16 & 0xFFFF);
		
		// check can get the accmulate recharge award
		{
			m_accLevel = 0;
			List<int> ids = Database.RechargeAccumulation.GetKeys();
			for (int i=0; i<ids.Count; i++) {
				Database.RechargeAccumulation vipAward = Database.RechargeAccumulation.Get(ids[i]);
				if (vipAward==null)
					continue;

				// Claimable means a higher id than the one already claimed and a diamond threshold
				// not above vipLevel; e.g. claimed 1, vipLevel 500, records id 2 at 300 and id 3
				// at 600 give m_accLevel 2.
				bool r = (vipAward.id > accmuVipReward) && (vipAward.diamond <= vipLevel);
				res = res || r;
				if (r && m_accLevel<vipAward.id) {
					m_accLevel = vipAward.id;
					continue;
				}
			}
		}

		// check can get the 7 day recharge award
		{
			m_7dayLevel = 0;
			List<int> ids = Database.RechargeFirst.GetKeys();
			for (int i=0; i<ids.Count; i++) {
				Database.RechargeFirst vipAward = Database.RechargeFirst.Get(ids[i]);
				if (vipAward==null)
					continue;
				
				bool r = (vipAward.id > day7VipReward) && (vipAward.diamond <= vipLevel);
				res = res || r;
				if (r && m_7dayLevel<vipAward.id) {
					m_7dayLevel = vipAward.id;
				}
			}
		}

		return res;
    }

	// click recharge button
	private void OnClickRecharge(GameObject go) 
	{
		RechargePanel.Open();
	}

	// click get all button
	private void OnClickGetAll(GameObject go)
	{
		// Disables the button at once to block repeat clicks before the server answers.
		SetButtonGet(false);

		{	// 7 day recharge award request
			if (m_7dayLevel > 0) {
				Network.Messages.U2GS_RechargeGettingEvent msg = new Network.Messages.U2GS_RechargeGettingEvent();
				msg.m_type = (uint)Network.Messages.SynActivityType.SYNACTIVITYTYPE_RECHARGE_7DAT;
				msg.m_grade = (uint)m_7dayLevel;
				Network.Networker.Instance.SendMessage(msg);
			}
		}
		
		{	// accmulate recharge award
			if (m_accLevel > 0) {
				Network.Messages.U2GS_RechargeGettingEvent msg = new Network.Messages.U2GS_RechargeGettingEvent();
				msg.m_type = (uint)Network.Messages.SynActivityType.SYNACTIVITYTYPE_RECHARGE_ACCUMULATION;
				msg.m_grade = (uint)m_accLevel;
				Network.Networker.Instance.SendMessage(msg);
			}
		}

		{	// get vip level reward
			uint reward = 0;
			Singleton<GameSettingData>.Instance.TryGetServerDataFromDict((ushort)GameSetting.LocalPresetIds.LAID_VIPACCUMULATION, out reward);
			int accmuVipReward = (int)(reward&0xFFFF);
			// Sends one request per level above the claimed one up to m_accLevel; e.g. claimed 1
			// and m_accLevel 3 send levels 2 and 3, and none when m_accLevel is 0.
			for (int i=accmuVipReward+1; i<=m_accLevel; i++) {
				Network.Messages.U2GS_GetVipReward vipMsg = new Network.Messages.U2GS_GetVipReward();
				vipMsg.m_vipLevel = (short)i;
				Network.Networker.Instance.SendMessage(vipMsg);
			}
		}
	}

}
