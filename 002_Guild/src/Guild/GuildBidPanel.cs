/*
 * Bidding panel for the guild battle. GuildBattleManager opens it and passes the bid list and the
 * guild resource through NotifyBidList and NotifyResource. Awake captures the template row named 0
 * and the original label texts, which later serve as format strings and as the placeholder for
 * empty rows. NotifyBidList lays rows out in two columns and reuses children by index. Clicking a
 * row's button sends a U2GS_Bidding for that row's guild.
 */
namespace Guild
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using Common;
	using Database;
	using gui;
	using PelnoTra;
	using Network;
	using Network.Messages;
	
	/** 
	 * @brief ガイド砦争奪戦入札パネルの管理クラス
	 */
	public class GuildBidPanel: UIScene
	{
		private UILabel m_name;				// ギルド名
		private UILabel m_material;			// ギルド資源
		private UILabel m_prince;			// 入札金額
		private Transform m_list;			// 入札リストコンポーネント
		private Transform m_node;			// 入札リスト要素 
		/// <summary>
		/// Half the horizontal gap between the columns, taken as the absolute X of the template
		/// row; rows alternate between -X and +X.
		/// </summary>
		private float m_nodeFirstX = 0f;	// 入札リスト要素の座標(X)
		private float m_nodeFirstY = 0f;	// 入札リスト要素の座標(Y)
		private string m_nameStr = string.Empty;
		private string m_materialStr = string.Empty;
		private string m_princeStr = string.Empty;
		/// <summary>
		/// Original name text of the template row, shown for rows whose guild id is 0.
		/// </summary>
		private string m_noNameTip = string.Empty;
		private GameObject m_curSelected;
		
		/** 
		 * @brief パネルを開く
		 */
		public static GuildBidPanel Open()
		{
			GuildBidPanel panel = UIManager.Instance.FindUISceneByType<GuildBidPanel>();
			if (panel == null)
			{
				panel = UIManager.Instance.OpenScene<GuildBidPanel>("UI/Panel/GuildBattle/GuildBidPanel", true, true, true);
			}
			else
			{
				panel.gameObject.SetActive(true);
			}
			return panel;
		}
		
		/** 
		 * @brief 入札リストを更新
		 */
		public void NotifyBidList(List<BiddingGuild> ary)
		{
			// Clears the selection without sending anything, because the null path skips both the
			// OperateCD check and the message.
			OnSelected(null);
			
			ulong guildID = PelnoTra.LPersistentData.props.GetBaseProp<ulong>(RolebaseAttribute.GuildID);
			int index = 0;
			
			BoxCollider nodeBox = m_node.GetComponent<BoxCollider>();
			// The template row is child 0 of the list and is found again as row 0. It is hidden
			// here and reactivated only when the list has at least one entry.
			m_node.gameObject.SetActive(false);
			for(int i = 0;ary != null && i < ary.Count;i ++)
			{
				BiddingGuild data = ary[i];
				Transform itemTrans = m_list.Find(index.ToString());
				if (itemTrans == null)
				{
					GameObject item = UnityEngine.Object.Instantiate(m_node.gameObject) as GameObject;
					itemTrans = item.transform;
					itemTrans.name = index.ToString();
					itemTrans.parent = m_list;
					itemTrans.localScale = Vector3.one;
				}
				// Even indexes go to the left column and odd indexes to the right, one row height
				// per pair. For example, index 3 sits at +X and at firstY minus one box height.
				itemTrans.localPosition = new Vector3(index % 2 == 0?-m_nodeFirstX:m_nodeFirstX,m_nodeFirstY - nodeBox.size.y * (index / 2),0);
				itemTrans.gameObject.SetActive(true);
				
				UILabel nameLabel = itemTrans.Find("Name").GetComponent<UILabel>();
				UILabel prcieLabel= itemTrans.Find("Value").GetComponent<UILabel>();
				
				nameLabel.text		= data.m_guildID <= 0 ? m_noNameTip : data.m_guildName;
				nameLabel.color		= guildID == data.m_guildID ? Color.green : Color.white;
				prcieLabel.text		= data.m_biddingMoney.ToString();
				
				Transform btnTrans	= itemTrans.Find("Button");
				// Label1 shows on other guilds' rows when the player has a guild. Label2 shows on
				// the player's own row, or on every row when the player has no guild.
				btnTrans.Find("Label1").gameObject.SetActive(guildID != data.m_guildID && guildID != 0);
				btnTrans.Find("Label2").gameObject.SetActive(guildID == data.m_guildID || guildID == 0);
				
				UICustomDataHolder.Get(btnTrans.gameObject).data = data;
				
				UIEventListener.Get(btnTrans.gameObject).onClick = OnSelected;
				index++;
			}
			
			// Removes rows left over from a longer previous list but never child 0, so the
			// template survives an empty list.
			for(int i = m_list.childCount - 1,min = Math.Max(index,1);i >= min;i --)
			{
				UnityEngine.Object.Destroy(m_list.GetChild(i).gameObject);
			}
		}
		
		/** 
		 * @brief 資源を更新
		 */
		public void NotifyResource(uint guildResource)
		{
			m_material.text = string.Format(m_materialStr, guildResource);
		}
		
		/** 
		 * @brief 初期化.<br>
		 * このオブジェクト生成直後に呼ばれる。
		 */
		private void Awake()
		{
			UIEventListener.Get(transform.Find("Anchor/ButtonClose").gameObject).onClick += OnClose;
			
			//列表连接
			m_list = transform.Find("Anchor/List");
			m_node = m_list.Find("0");
			m_nodeFirstX = Math.Abs(m_node.localPosition.x);
			m_nodeFirstY = m_node.localPosition.y;
			
			m_noNameTip		= m_node.Find("Name").GetComponent<UILabel>().text;
			
			m_name = transform.Find("Anchor/Info/Name").GetComponent<UILabel>();
			m_material = transform.Find("Anchor/Info/Material").GetComponent<UILabel>();
			m_prince = transform.Find("Anchor/Info/Prince").GetComponent<UILabel>();
			
			// The label texts read here are kept as format strings before the labels are
			// overwritten with formatted values.
			m_nameStr = m_name.text;
			m_materialStr = m_material.text;
			m_princeStr = m_prince.text;
			
			m_name.text = string.Format(m_nameStr, PelnoTra.LPersistentData.props.GetBaseProp<string>(RolebaseAttribute.GuildName));
			
			GlobalSetup setting = GlobalSetup.Get("bidding");
			if(setting != null)
			{
				m_prince.text = string.Format(m_princeStr, setting.setpara.Get<int>(0));
			}
		}
		
		/** 
		 * @brief 破棄前に呼ばれる
		 */
		protected override void OnPreDestroy()
		{
			// Stops at index 1, so the template row at child 0 stays with the panel.
			for(int i = m_list.childCount - 1;i > 0;i --)
			{
				UnityEngine.Object.Destroy(m_list.GetChild(i).gameObject);
			}
		}
		
		/** 
		 * @brief クローズボタンのイベント管理
		 */
		private void OnClose(GameObject go)
		{
			UIManager.Instance.CloseScene(this);
		}
		
		//在选择列表上某一个队伍（此处没有type概念）
		private void OnSelected(GameObject go)
		{
			// Clicks go through the OperateCD.OpCdHandle check with 0.6f and return early when it
			// reports false. The null call from NotifyBidList bypasses this check.
			if(go != null && !OperateCD.OpCdHandle(0, true, 0.6f))
				return;
			
			m_curSelected = go;
			if(m_curSelected != null)
			{
				BiddingGuild data = UICustomDataHolder.Get(m_curSelected).data as BiddingGuild;
				if(data != null)
				{
					U2GS_Bidding msg = new U2GS_Bidding();
					msg.m_guildID = data.m_guildID;
					Networker.Instance.SendMessage(msg);
				}
			}
		}
	}
}
