/*
 * Result panel for a finished guild battle. GuildBattleManager opens it through Open and passes
 * the end message to NotifyWarResult, which fills up to three team score slots, the reward item
 * icons and a coin amount. Awake caches the three team slots (hidden), the reward container and
 * the item node prefab, and all of these must exist before NotifyWarResult runs. Reward icons are
 * created once per index and reused on later results, and OnPreDestroy removes every one of them.
 */
namespace Guild
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using Common;
	using Database;
	using GameLogic;
	using Goods;
	using gui;
	using PelnoTra;
	using Network;
	using Network.Messages;
	using UICommon;
	
	/** 
	 * @brief ガイド砦争奪戦結果表示パネルの管理クラス
	 */
	public class GuildBattleResult: UIScene
	{
		private List<Transform>		m_resultList	= new List<Transform>();
		private UnityEngine.Object	m_itemNode;
		private Transform			m_giftlist;
		private GameObject			m_curSelectedGift;
		
		/** 
		 * @brief 結果パネルを開く
		 */
		public static GuildBattleResult Open()
		{
			// Reuses an existing instance and reactivates it, so repeated results refresh one
			// panel instead of stacking new ones.
			GuildBattleResult panel = UIManager.Instance.FindUISceneByType<GuildBattleResult>();
			if (panel == null)
			{
				panel = UIManager.Instance.OpenScene<GuildBattleResult>("UI/Panel/GuildBattle/GuildBattleResult", true, true, true);
			}
			else
			{
				panel.gameObject.SetActive(true);
			}
			return panel;
		}
		
		/** 
		 * @brief 結果通知
		 */
		public void NotifyWarResult(GS2U_GuildWarEnd info)
		{
			DisplayResult(info.m_infos);
			DisplayItems(info.m_items);
			DisplayMoney(info.m_coins);
		}
		
		/** 
		 * @brief 初期化.<br>
		 * このオブジェクト生成直後に呼ばれる。
		 */
		private void Awake()
		{
			UIEventListener.Get(transform.Find("Anchor/ButtonClose").gameObject).onClick += OnClose;
			
			m_resultList.Add(transform.Find("Anchor/Team0"));
			m_resultList.Add(transform.Find("Anchor/Team1"));
			m_resultList.Add(transform.Find("Anchor/Team2"));
			// Slots stay hidden until DisplayResultOne fills them, so fewer than three results
			// leave the remaining slots invisible.
			for(int i = 0;i < m_resultList.Count;i ++)
			{
				m_resultList[i].gameObject.SetActive(false);
			}
			
			m_giftlist		= transform.Find("Anchor/Reward/Items");
			m_itemNode		= ResourcesManager.sharedInstance.SyncLoadUIAsset<UnityEngine.Object>("UI/Panel/Diamond/GoodsNode");
		}
		
		/** 
		 * @brief 破棄前に呼ばれる
		 */
		protected override void OnPreDestroy()
		{
			for(int i = m_giftlist.childCount - 1;i >= 0;i --)
				UnityEngine.Object.Destroy(m_giftlist.GetChild(i).gameObject);
		}
		
		/** 
		 * @brief クローズボタンのイベント管理
		 */
		private void OnClose(GameObject go)
		{
			UIManager.Instance.CloseScene(this);
		}
		
		/** 
		 * @brief ポイント表示
		 */
		private void DisplayResult(List<GuildWarInfo> warInfo)
		{
			if(warInfo == null) return;
			
			// Stops at whichever list is shorter, so results beyond the third have no slot and are
			// not shown.
			for(int i = 0;i < warInfo.Count && i < m_resultList.Count;i ++)
			{
				DisplayResultOne(m_resultList[i], warInfo[i]);
			}
		}
		
		private void DisplayResultOne(Transform trans, GuildWarInfo data)
		{
			trans.gameObject.SetActive(true);
			
			UILabel pLable = trans.Find("Name").GetComponent<UILabel>();
			pLable.text = data.m_guildName;
			string guildName = PelnoTra.LPersistentData.props.GetBaseProp<string>(RolebaseAttribute.GuildName);
			// The player's own guild is highlighted by comparing guild names, not ids.
			pLable.color = guildName != data.m_guildName ? Color.white : Color.green;
			
			trans.Find("Point").GetComponent<UILabel>().text = data.m_all_integral.ToString();
			
			if(data.m_integrals == null) return;
			Transform numTrans = trans.Find("Number");
			for(int i = 0,max = data.m_integrals.Count;i < max;i ++)
			{
				GuildWarInfoIntegral info = data.m_integrals[i];
				// Each score entry goes to the child of Number that is named after its type value,
				// and types with no such child are skipped. An entry with number 3 and integral 10
				// shows as "3 X 10".
				Transform itemTrans = numTrans.Find(info.m_type.ToString());
				if(itemTrans != null)
					itemTrans.GetComponent<UILabel>().text = string.Format("{0} X {1}",info.m_number,info.m_integral);
			}
		}
		
		/** 
		 * @brief 報酬品表示
		 */
		private void DisplayItems(List<GuildWarReward_item> items)
		{
			// itemIndex advances only for items found in the Item table, so unknown ids leave no
			// gap. If the first of two items is unknown, the second is placed at index 0.
			int itemIndex = 0;
			for(int i = 0;items != null && i < items.Count; i++)
			{
				GuildWarReward_item data = items[i];
				Item itemInfo = Item.Get((int)data.m_itemID);
				if(itemInfo == null)
					continue;
				
				// アイコンオブジェクトを生成
				Transform itemTrans = m_giftlist.Find(itemIndex.ToString());
				if (itemTrans == null)
				{
					GameObject item = UnityEngine.Object.Instantiate(m_itemNode) as GameObject;
					itemTrans = item.transform;
					itemTrans.name = itemIndex.ToString();
					itemTrans.parent = m_giftlist;
					itemTrans.localScale = Vector3.one;
				}
				// Icons are laid out in one row 90 units apart; for example, the third shown item
				// sits at x = 180.
				itemTrans.localPosition = new Vector3(itemIndex * 90,0,0);
				
				// アイコンデータをセット
				ItemInfo goodsInfo		= new ItemInfo();
				goodsInfo.isBind		= false;
				goodsInfo.m_id			= data.m_itemID;
				goodsInfo.m_count		= data.m_itemNumber;
				UICustomDataHolder.Get(itemTrans.gameObject).data = goodsInfo;
				itemTrans.GetComponent<GoodsNodeInfo>().UpdateData(null,null);
				
				// Assignment rather than += keeps a reused icon from collecting more than one
				// click handler.
				UIEventListener.Get(itemTrans.gameObject).onClick = OnSelectedGift;
				itemIndex++;
			}
		}
		
		/** 
		 * @brief 報酬品クリック時のイベント管理
		 */
		private void OnSelectedGift(GameObject go)
		{
			GoodsInfoBase goodsInfo = UICustomDataHolder.Get(go).data as GoodsInfoBase;
			if (goodsInfo != null) 
			{
				BaseTips.Instance.TipsPanelShow((int)goodsInfo.m_id, go, true,
				                                null, null, true);
			}
			
			// Only one icon shows its Selected marker at a time: the previous icon is cleared
			// before the clicked one is marked.
			if(m_curSelectedGift != null)
				m_curSelectedGift.transform.Find("Selected").gameObject.SetActive(false);
			
			m_curSelectedGift = go;
			if(m_curSelectedGift != null)
				m_curSelectedGift.transform.Find("Selected").gameObject.SetActive(true);
		}
		
		/** 
		 * @brief 報酬金表示
		 */
		private void DisplayMoney(List<GuildWarReward_coin> coins)
		{
			UILabel coinLabel = transform.Find("Anchor/Reward/Gold").GetComponent<UILabel>();
			coinLabel.text = string.Empty;
			for(int i = 0;coins != null && i < coins.Count;i ++)
			{
				GuildWarReward_coin data = coins[i];
				// Coin types 1 and 2 both write to the same label, so when both are present the
				// later entry in the list is the one shown. Other types are ignored.
				switch(data.m_cointype)
				{
					case 1:
					case 2:
						coinLabel.text = data.m_number.ToString();
						break;
				}
			}
		}
	}
}
