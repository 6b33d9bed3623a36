/*
 * Red-envelope screen that lets the player send diamond envelopes to the world or to their guild,
 * and browse two histories supplied by the server. Awake binds the child widgets and the three tab
 * buttons, then requests both histories at once. Start loads background textures, and InitPanel
 * reads the amount and count limits from GlobalSetup and fills in default inputs. btnSendHandler
 * checks the inputs against those limits, the word filter, guild membership and the diamond
 * balance, then asks for confirmation before sending U2GS_ConfigRedEnvelope. The two public Update
 * methods rebuild their lists from ack messages, and each row keeps its envelope UID so
 * btnViewDetailsHandler can request that envelope's details.
 */
using System;
using UnityEngine;
using Network;
using Network.Messages;

using System.Collections.Generic;

using Common;
using Database;


	public class RedEnvelopePanel :UIScene
	{
		/// <summary>
		/// Vertical distance in pixels between rows that UpdateRedEnvelopeRecordPanel places by
		/// hand.
		/// </summary>
		private const float spaceIng = 60f;
		private GameObject m_SendRedEnvelopePanel;
		private GameObject m_RedEnvelopeRecordPanel;
		private GameObject m_AllRedEnvelopeInfo;

		private GameObject m_ListParent;
		private GameObject m_allRedInfoListParent;
		private GameObject m_rankCloneItem;
		private GameObject m_redInfoCloneItem;

		private GameObject m_btWorldEnvelop;
		private GameObject m_btnLegionEnvelop;
 
		private GameObject m_btnAllRedInfo;            // 总体红包按钮
		private GameObject m_btnSend;                   // 发送按钮
		private GameObject m_btnRedInfo;              // 红包详情按钮

		private UIInput m_Input_0;                      // 红包金额
		private UIInput m_Input_1;                      // "恭喜发财,大吉大利"
		private UIInput m_Input_2;                      // 红包数量
		private UITexture m_FrameBg_0;
		private UITexture m_FrameBg_1;
		private UILabel m_InputNum;
		private UILabel m_allPrice;

		/// <summary>
		/// Bounds on envelope count and per-envelope amount. InitPanel reads them from GlobalSetup,
		/// and any key that is missing leaves its bound at zero.
		/// </summary>
		private int m_bribery_num_min;
		private int m_bribery_num_max;
		private int m_bribery_cost_min;
		private int m_bribery_cost_max;

		/// <summary>
		/// Target of the envelope: 1 is the world, 2 is the player's guild. The two type buttons
		/// set it, and btnSendHandler sends it as m_targetType.
		/// </summary>
		private byte m_EnvelopeType = 1;

		public RedEnvelopePanel()
		{

		}

		/// <summary>
		/// Reuses an instance that is already open by reactivating it. Otherwise it opens the scene
		/// from its prefab path, so at most one panel is created through this method.
		/// </summary>
		public static RedEnvelopePanel Open()
		{
			RedEnvelopePanel panel = Singleton<UIManager>.Instance.FindUISceneByType<RedEnvelopePanel>();
			if (panel == null)
			{
				panel = Singleton<UIManager>.Instance.OpenScene<RedEnvelopePanel>("UI/Panel/RedEnvelopeSystem/RedEnvelopePanel", true, true, true);
			}
			else
			{
				panel.gameObject.SetActive(true);
			}
			return panel;
		}

		// Use this for initialization
		void Awake()
		{
			// All widget paths are relative to the "Offset" child. A missing path makes FindChild
			// return null and the following GetComponent call throws.
			Transform offset = transform.FindChild("Offset");
			m_Input_0 = offset.FindChild("SendRedEnvelopePanel/Input_0").GetComponent<UIInput>();
			m_Input_1 = offset.FindChild("SendRedEnvelopePanel/Input_1").GetComponent<UIInput>();
			m_Input_2 = offset.FindChild("SendRedEnvelopePanel/Input_2").GetComponent<UIInput>();
			m_InputNum = offset.FindChild("SendRedEnvelopePanel/txtLabel_2/Label").GetComponent<UILabel>();
			m_allPrice = offset.FindChild("SendRedEnvelopePanel/txtLabel_6/Label").GetComponent<UILabel>();

			m_FrameBg_0 = offset.FindChild("SendRedEnvelopePanel/FrameBg_1").GetComponent<UITexture>();
			m_FrameBg_1 = offset.FindChild("SendRedEnvelopePanel/FrameBg_2").GetComponent<UITexture>();

			m_SendRedEnvelopePanel = offset.FindChild("SendRedEnvelopePanel").gameObject;
			m_RedEnvelopeRecordPanel = offset.FindChild("RedEnvelopeRecordPanel").gameObject;
			m_AllRedEnvelopeInfo = offset.FindChild("AllRedEnvelopeInfo").gameObject;

			m_ListParent = offset.FindChild("RedEnvelopeRecordPanel/List/Grid").gameObject;
			m_rankCloneItem = offset.FindChild("RedEnvelopeRecordPanel/RankItemClone").gameObject;
			// The clone templates are hidden so that only their copies, activated in the Update
			// methods, appear in the lists.
			m_rankCloneItem.SetActive(false);

			m_allRedInfoListParent = offset.FindChild("AllRedEnvelopeInfo/List/Grid").gameObject;
			m_redInfoCloneItem = offset.FindChild("AllRedEnvelopeInfo/redInfoCloneItem").gameObject;
			m_redInfoCloneItem.SetActive(false);

			UIEventListener.Get(offset.FindChild("Btns/CloseBtn").gameObject).onClick += delegate(GameObject _go)
			{
				Singleton<UIManager>.Instance.CloseScene(this, true);
			};

			m_btnSend = offset.FindChild("Btns/btnSend/Bg").gameObject;
			// The send tab starts out marked as selected. curSelectTable is still null, so the
			// first tab click of any kind goes through the full switch in OnselectRedTable.
			m_btnSend.transform.FindChild("Sel").gameObject.SetActive(true);
			// All three tab buttons share one handler, which tells them apart by comparing the
			// clicked object.
			UIEventListener.Get(m_btnSend).onClick = OnselectRedTable;

			m_btnRedInfo = offset.FindChild("Btns/btnRedInfo/Bg").gameObject;
			UIEventListener.Get(m_btnRedInfo).onClick = OnselectRedTable;
			m_btnRedInfo.transform.FindChild("Sel").gameObject.SetActive(false);

			UIEventListener.Get(offset.FindChild("SendRedEnvelopePanel/btnSend/Bg").gameObject).onClick = btnSendHandler;
			m_btWorldEnvelop = offset.FindChild("SendRedEnvelopePanel/btWorldEnvelop/Bg").gameObject;
			UIEventListener.Get(m_btWorldEnvelop).onClick = btnSelectWorldEnvelopTypeHandler;
			m_btWorldEnvelop.transform.FindChild("Sel").gameObject.SetActive(true);

			m_btnLegionEnvelop = offset.FindChild("SendRedEnvelopePanel/btnLegionEnvelop/Bg").gameObject;
			UIEventListener.Get(m_btnLegionEnvelop).onClick = btnSelectLegionEnvelopTypeHandler;
			m_btnLegionEnvelop.transform.FindChild("Sel").gameObject.SetActive(false);

			m_btnAllRedInfo = offset.FindChild("Btns/btnAllRedInfo/Bg").gameObject;
			UIEventListener.Get(m_btnAllRedInfo).onClick = OnselectRedTable;
			m_btnAllRedInfo.transform.FindChild("Sel").gameObject.SetActive(false);

			// Both history requests go out before Start runs, so the replies may arrive while the
			// panel is still being set up.
			SendMeassage();
		}

		/// <summary>
		/// Recomputes the total cost shown to the player as amount times count. For example, 10
		/// diamonds with 5 envelopes shows 50. If either field is empty or contains a minus sign,
		/// it returns early and the previous total stays on screen.
		/// </summary>
		private void OnInputChanged()
		{
			if (m_Input_0.value == string.Empty || m_Input_2.value == string.Empty)
			{
				return;
			}
			if (m_Input_0.value.Contains("-") || m_Input_2.value.Contains("-"))
			{
				return;
			}
			uint cost = uint.Parse(m_Input_0.value);
			uint money = uint.Parse(m_Input_2.value);
			uint myMoney = cost * money;
			m_allPrice.text = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.Btn_ShopV2_AllValue), myMoney);
		}

		/// <summary>
		/// Asks the server for the player's envelope history and the overall creation history. The
		/// matching ack types are the ones UpdateRedEnvelopeRecordPanel and UpdateAllRedInfoPanel
		/// accept.
		/// </summary>
		private void SendMeassage()
		{
			// 红包历史记录请求消息
			U2GS_RedEnvelopeHistory ask1 = new U2GS_RedEnvelopeHistory();
			Networker.Instance.SendMessage(ask1);

			U2GS_RedEnvelopeCreateHistory ask2 = new U2GS_RedEnvelopeCreateHistory();
			Networker.Instance.SendMessage(ask2);
		}

		void Start()
	{
			// The base Start must run before this panel's own setup.
			base.Start();
			LoadTexture();
			InitPanel();
		}

		/// <summary>
		/// Loads the two frame backgrounds asynchronously. When a load finishes, the callback
		/// checks whether the panel still exists. If it does, the texture is applied and added to
		/// m_dynaUsedTextures. If it does not, the texture is unloaded right away.
		/// </summary>
		private void LoadTexture()
		{
			TextureLoader.AsyncLoadTexture("Textures/UI/playerback", (retObject) =>
			{
				var inPanel = Singleton<UIManager>.Instance.FindUISceneByType<RedEnvelopePanel>();
				Texture2D bg = retObject as Texture2D;
				if (inPanel != null)
				{
					if (m_FrameBg_0 != null && bg != null)
					{
                        m_FrameBg_0.mainTexture = bg;
					}
					m_dynaUsedTextures.Add(bg);
				}
				else
				{
					TextureLoader.UnloadTexture(ref bg);
				}
				return;
			});

			TextureLoader.AsyncLoadTexture("Textures/UI/QianDao_bak", (retObject) =>
			{
				var inPanel = Singleton<UIManager>.Instance.FindUISceneByType<RedEnvelopePanel>();
				Texture2D bg = retObject as Texture2D;
				if (inPanel != null)
				{
					if (m_FrameBg_1 != null && bg != null)
					{
						m_FrameBg_1.mainTexture = bg;
					}
					m_dynaUsedTextures.Add(bg);
				}
				else
				{
					TextureLoader.UnloadTexture(ref bg);
				}
				return;
			});
		}

	/// <summary>
	/// Reads the envelope limits from GlobalSetup, writes default values into the inputs, shows the
	/// allowed ranges in labels, and opens on the send subpanel with the world target.
	/// </summary>
	private void InitPanel()
	{
		GlobalSetup setup = null;
		setup = GlobalSetup.Get("bribery_money_tha");
		if (setup != null)
		{
			// The first parameter of this setup value is shown in the hint label and also limits
			// the length of the greeting message.
			var value = setup.setpara.Get<int>(0);
				m_InputNum.text = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.RedEnvelopePanel_Fmt_1), value);
				m_Input_1.characterLimit = value;
		}

			setup = GlobalSetup.Get("bribery_num_min");
			if (setup != null)
			{
				m_bribery_num_min = setup.setpara.Get<int>(0);
			}

			setup = GlobalSetup.Get("bribery_num_max");
			if (setup != null)
			{
				m_bribery_num_max = setup.setpara.Get<int>(0);
			}

			setup = GlobalSetup.Get("bribery_cost_min");
			if (setup != null)
			{
				m_bribery_cost_min = setup.setpara.Get<int>(0);
			}

			setup = GlobalSetup.Get("bribery_cost_max");
			if (setup != null)
			{
				m_bribery_cost_max = setup.setpara.Get<int>(0);
			}

			// Each default is the minimum allowed value, so an untouched form passes the range
			// checks in btnSendHandler.
			m_Input_0.value = m_bribery_cost_min.ToString(); // 红包金额宝石的默认值
			m_Input_1.value = Locale.TextManager.GetText_S(Locale.TextDef.RedEnvelopePanel_Default_InputText);       // "恭喜发财,大吉大利";
			m_Input_2.value = m_bribery_num_min.ToString();  // 红包数量的默认值

			// The change handlers are attached after the defaults are written. The total is
			// therefore computed directly below instead of through OnInputChanged.
			EventDelegate.Add(m_Input_0.onChange, OnInputChanged);
			EventDelegate.Add(m_Input_2.onChange, OnInputChanged);

			UILabel bribery_money = m_SendRedEnvelopePanel.transform.FindChild("txtLabel_0/Label").GetComponent<UILabel>();  // bribery_cost_min/bribery_cost_max
			bribery_money.text = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.RedEnvelopePanel_Message_2), m_bribery_cost_min, m_bribery_cost_max);

			UILabel bribery_num = m_SendRedEnvelopePanel.transform.FindChild("txtLabel_4/Label").GetComponent<UILabel>();  // bribery_num_min/bribery_num_max
			bribery_num.text = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.RedEnvelopePanel_Message_1), m_bribery_num_min, m_bribery_num_max);
            
			// Initial total is cost_min times num_min. For example, minimums of 10 and 5 show 50.
			m_allPrice.text = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.Btn_ShopV2_AllValue), uint.Parse(m_Input_0.value) * uint.Parse(m_Input_2.value));

			m_EnvelopeType = 1;

			m_SendRedEnvelopePanel.SetActive(true);
			m_RedEnvelopeRecordPanel.SetActive(false);
		}

		/// <summary>
		/// Switches the target to the guild and moves the selection mark to the legion button.
		/// Whether the player has a guild is only checked when sending.
		/// </summary>
		private void btnSelectLegionEnvelopTypeHandler(GameObject go)
		{
			m_btWorldEnvelop.transform.FindChild("Sel").gameObject.SetActive(false);
			m_btnLegionEnvelop.transform.FindChild("Sel").gameObject.SetActive(true);
			m_EnvelopeType = 2;
		}

		private void btnSelectWorldEnvelopTypeHandler(GameObject go)
		{
			m_btWorldEnvelop.transform.FindChild("Sel").gameObject.SetActive(true);
			m_btnLegionEnvelop.transform.FindChild("Sel").gameObject.SetActive(false);
			m_EnvelopeType = 1;
		}

		private GameObject curSelectTable;      // 当前选中的红包页签

		/// <summary>
		/// Clicking the tab that is already current does nothing. Otherwise every mark and subpanel
		/// is cleared first, and only the matching one is shown again, so exactly one subpanel is
		/// visible after a real switch.
		/// </summary>
		private void OnselectRedTable(GameObject go)
		{
			if (curSelectTable == go)
			{
				return;
			}
			curSelectTable = go;

            m_btnRedInfo.transform.FindChild("Sel").gameObject.SetActive(false); // 取消红包详单的选中效果
			m_btnSend.transform.FindChild("Sel").gameObject.SetActive(false);    // 取消发送红包的选中效果
			m_btnAllRedInfo.transform.FindChild("Sel").gameObject.SetActive(false);  // 取消所有红包详情的选中效果

			m_SendRedEnvelopePanel.SetActive(false);    // 隐藏发送红包面板
			m_RedEnvelopeRecordPanel.SetActive(false);  // 隐藏红包详单面板
			m_AllRedEnvelopeInfo.SetActive(false);      // 隐藏所有红包详细面板

			if (curSelectTable == m_btnSend)
			{
				m_btnSend.transform.FindChild("Sel").gameObject.SetActive(true); // 点击了发送红包，":Sel"相等于选中效果
				m_SendRedEnvelopePanel.SetActive(true);
			}
			else if (curSelectTable == m_btnRedInfo)
			{
				m_btnRedInfo.transform.FindChild("Sel").gameObject.SetActive(true);  // 点击了红包详单，":Sel"相等于选中效果
				m_RedEnvelopeRecordPanel.SetActive(true);
			}
			else if (curSelectTable == m_btnAllRedInfo)
			{
				m_btnAllRedInfo.transform.FindChild("Sel").gameObject.SetActive(true);  // 点击了所有红包详情，":Sel"相等于选中效果
				m_AllRedEnvelopeInfo.SetActive(true);
				// The scroll view is reset each time this tab opens, so the list starts at the
				// top.
				var scrollView = m_allRedInfoListParent.transform.parent.GetComponent<UIScrollView>();
				if (scrollView)
				{
					scrollView.ResetPosition();
				}
			}
		}

		/// <summary>
		/// Checks run in order and stop at the first failure: empty or negative input, the word
		/// filter, the amount range, the count range, guild membership for guild envelopes, and
		/// then the diamond balance. Only after all of them pass does a confirmation dialog appear,
		/// and the message is sent only when the player confirms.
		/// </summary>
		private void btnSendHandler(GameObject go)
	{
		if (m_Input_0.value == string.Empty || m_Input_2.value == string.Empty)
		{
			return;
		}
		if (m_Input_0.value.Contains("-") || m_Input_2.value.Contains("-"))
		{
			return;
		}

		// If the filter changes the greeting, the filtered text is written back and the player is
		// warned. The player must press send again to continue.
		string tmp = WordFilter.ReplaceKeyWords(m_Input_1.value, TFilterType.normal);
		if (tmp != m_Input_1.value)
		{
			m_Input_1.value = tmp;

			ButtonInformation btn = new ButtonInformation();
			btn.buttonName = Singleton<Locale.TextManager>.Instance.GetTextConfirm(); ;
			btn.buttonFunc = null;

			Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt,Locale.TextManager.GetText_S(Locale.TextDef.WordError), btn);

			return;
		}

		uint Money = uint.Parse(m_Input_0.value);
		uint Number = uint.Parse(m_Input_2.value);
		// Read before the checks so it can be used for both the guild check and the target UID.
		UInt64 guildid = PelnoTra.LPersistentData.props.GetBaseProp<UInt64>(Network.Messages.RolebaseAttribute.GuildID);

		if (Money < m_bribery_cost_min || Money > m_bribery_cost_max)
		{
			Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, string.Format(Locale.TextManager.GetText_S(Locale.TextDef.ERROR_ID4019), m_bribery_cost_min, m_bribery_cost_max));
			return;
		}
		if (Number < m_bribery_num_min || Number > m_bribery_num_max)
		{
			Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, string.Format(Locale.TextManager.GetText_S(Locale.TextDef.ERROR_ID4018), m_bribery_num_min, m_bribery_num_max));
			return;
		}
		// The guild ID is unsigned, so this condition holds only when it is zero, which means the
		// player has no guild.
		if (guildid <= 0 && m_EnvelopeType == 2)
		{
			Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt,Locale.TextManager.GetText_S(Locale.TextDef.TOAST_NO_GUILD));
			return;
		}
		// The product is formed in long so it cannot wrap before the comparison. Because the
		// balance is an int, passing this check means the product fits in int range, and the uint
		// multiplication below cannot wrap.
		if (PelnoTra.LPersistentData.props.GetBaseProp<int>(Network.Messages.RolebaseAttribute.Diamond) < (long)Number * Money)
		{
			Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt,Locale.TextManager.GetText_S(Locale.TextDef.LACK_OF_DIAMOND));   //提示宝石余额不足。
			return;
		}

			// Money now holds the total spent, not the per-envelope amount. The confirmation text
			// and the sent message both use this total. For example, 10 diamonds times 5 envelopes
			// gives 50.
			Money = Number * Money;

			ButtonInformation okBtn = new ButtonInformation();
			okBtn.buttonName = Singleton<Locale.TextManager>.Instance.GetTextConfirm();
			// The lambda captures Money, Number and guildid. The greeting, however, is read from
			// the input when the player confirms, not when the dialog opens.
			okBtn.buttonFunc = () =>
			{
				U2GS_ConfigRedEnvelope setRedEnvelope = new Network.Messages.U2GS_ConfigRedEnvelope();
				setRedEnvelope.m_allMoney = Money;
				setRedEnvelope.m_allNumber = Number;
				setRedEnvelope.m_luckContent = m_Input_1.value;
				setRedEnvelope.m_redType = 1;          // 系统红包类型是1，自己定义的是2
				setRedEnvelope.m_targetType = m_EnvelopeType;
				// World envelopes send 0 as the target. Guild envelopes send the player's guild
				// ID.
				setRedEnvelope.m_targetUID = m_EnvelopeType != 2 ? 0 : guildid;

				Networker.Instance.SendMessage(setRedEnvelope);
			};

			ButtonInformation cancelBtn = new ButtonInformation();
			cancelBtn.buttonName = Singleton<Locale.TextManager>.Instance.GetTextCancel();
			cancelBtn.buttonFunc = null;

			string txtInfo = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.RedEnvelopePanel_Message_3), Money, Number);
			Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, txtInfo, okBtn, cancelBtn);
		}

		/// <summary>
		/// Rebuilds the overall creation list: it destroys the old rows, sorts entries newest first
		/// by creation time, and adds one clone per entry. A null message or list leaves the
		/// current rows untouched.
		/// </summary>
		public void UpdateAllRedInfoPanel(GS2U_RedEnvelopeCreateHistoryAck msg)
		{
			if (msg == null || msg.m_historyList == null)
			{
				return;
			}

			// Destroy takes effect at the end of the frame, so childCount stays the same during
			// this loop and every old row is reached.
			for (int j = 0; j < m_allRedInfoListParent.transform.childCount; j++)
			{
				UnityEngine.GameObject.Destroy(m_allRedInfoListParent.transform.GetChild(j).gameObject);
			}
			// 红包按时间从大到小排序
			msg.m_historyList.Sort((CreateRedHistory a, CreateRedHistory b) =>
			{
				return b.m_createTime.CompareTo(a.m_createTime);
			});

			for (int i = 0; i < msg.m_historyList.Count; i++)
			{
				GameObject item = NGUITools.AddChild(m_allRedInfoListParent, m_redInfoCloneItem);
				if (item !=null)
				{
					var ut = item.GetComponent<UITexture>();
					// Each row starts its own texture load. The callback drops the texture if the
					// panel or the row texture is gone by the time the load finishes.
					TextureLoader.AsyncLoadTexture("Textures/UI/bribery_money", (retObject) =>
					{
						var inPanel = Singleton<UIManager>.Instance.FindUISceneByType<RedEnvelopePanel>();
						Texture2D bg = retObject as Texture2D;
						if (inPanel != null && ut != null)
						{
							if (ut != null && bg != null)
							{
								ut.mainTexture = bg;
							}
							m_dynaUsedTextures.Add(bg);
						}
						else
						{
							TextureLoader.UnloadTexture(ref bg);
						}
						return;
					});
					item.SetActive(true);
					item.transform.FindChild("1").GetComponent<UILabel>().text = msg.m_historyList[i].m_roleName;  // 用户昵称
					// A remaining count of zero or less shows the expired text instead of a
					// number.
					item.transform.FindChild("2").GetComponent<UILabel>().text = msg.m_historyList[i].m_syNum <= 0 ? Locale.TextManager.GetText_S(Locale.TextDef.LoseEffectiveness) : msg.m_historyList[i].m_syNum.ToString();
					item.transform.FindChild("3").GetComponent<UILabel>().text = msg.m_historyList[i].m_luckText;

					UIEventListener.Get(item).onClick = btnViewDetailsHandler;
					// The envelope UID is stored boxed on the row's listener so
					// btnViewDetailsHandler can read it back.
					item.GetComponent<UIEventListener>().parameter = msg.m_historyList[i].m_redUID;

					// The grid and scroll view are repositioned after each added row, not just
					// once after the loop.
					UIGrid grid = m_allRedInfoListParent.GetComponent<UIGrid>();
					UIScrollView scrollView = m_allRedInfoListParent.transform.parent.GetComponent<UIScrollView>();
					if(grid)
					{
						grid.repositionNow = true;
					}
					if(scrollView)
					{
						scrollView.ResetPosition();
					}
				}
			}                	
		}

		/// <summary>
		/// Rebuilds the player's own history list newest first. Unlike the other list, rows here
		/// are placed by hand at fixed spacing instead of through a grid.
		/// </summary>
		public void UpdateRedEnvelopeRecordPanel(GS2U_RedEnvelopeHistoryAck msg)
		{
			if (msg == null || msg.m_historyList == null)
			{
				return;
			}

			for (int i = 0; i < m_ListParent.transform.childCount; i++)
			{
				UnityEngine.GameObject.Destroy(m_ListParent.transform.GetChild(i).gameObject);
			}

			// 红包按时间从大到小排序
			msg.m_historyList.Sort((RedHistory a, RedHistory b) =>
			{
				return b.m_createTime.CompareTo(a.m_createTime);
			});

			int n = 0;

			for (int i = 0; i < msg.m_historyList.Count; i++)
			{
				GameObject item = NGUITools.AddChild(m_ListParent, m_rankCloneItem);

				if (item != null)
				{
					item.SetActive(true);
					item.transform.FindChild("0").GetComponent<UILabel>().text = msg.m_historyList[i].m_roleName;
					// The creation time is a number of seconds from GameTime.beginAt, turned into
					// a year-month-day-hour-minute string.
					item.transform.FindChild("1").GetComponent<UILabel>().text = GameTime.GetTimeYMDHM(GameTime.beginAt.AddSeconds(msg.m_historyList[i].m_createTime));
					// Target type 1 gets the all-server label. Any other value gets the second
					// label.
					item.transform.FindChild("2").GetComponent<UILabel>().text = msg.m_historyList[i].m_targetType == 1 ? Locale.TextManager.GetText_S(Locale.TextDef.ALLSERVERLABEL) : Locale.TextManager.GetText_S(Locale.TextDef.InputMessage_1000060);
					item.transform.FindChild("4").GetComponent<UILabel>().text = msg.m_historyList[i].m_allMoney <= 0 ? Locale.TextManager.GetText_S(Locale.TextDef.RedEnvelopePanel_Expired) : msg.m_historyList[i].m_allMoney.ToString();

					// Row n sits at y = -n * 60. For example, the third entry (n = 2) sits at y =
					// -120.
					item.transform.localPosition = new Vector3(3.0f,  -n * spaceIng, 0);              // 设置列表条目的位置

					GameObject btnDetailed = item.transform.FindChild("BtnDetailed").gameObject;
					UIEventListener.Get(btnDetailed).onClick = btnViewDetailsHandler;
					btnDetailed.GetComponent<UIEventListener>().parameter = msg.m_historyList[i].m_redUID;
				}

				// n advances even when a clone fails, so a failed row leaves a gap instead of
				// shifting the rows below it up.
				n += 1;
			}
		}

		/// <summary>
		/// Requests one envelope's details in view-only mode. The cast unboxes the parameter set by
		/// the list builders, so that value must have been boxed as UInt64.
		/// </summary>
		private void btnViewDetailsHandler(GameObject go)
		{
			U2GS_ConfigRedEnvelopeInfo redInfo = new U2GS_ConfigRedEnvelopeInfo();
			object tmp = go.GetComponent<UIEventListener>().parameter;
			redInfo.m_redUID = (UInt64)tmp;
			redInfo.m_canRob = false;        // 查看界面红包详细详细

			Networker.Instance.SendMessage(redInfo);        			
		}

		/// <summary>
		/// Destroys the rows of both lists before the panel itself is torn down.
		/// </summary>
		override protected void  OnPreDestroy()
		{
			for (int i = 0; i < m_ListParent.transform.childCount; i++)
			{
				UnityEngine.GameObject.Destroy(m_ListParent.transform.GetChild(i).gameObject);
			}

			for (int i = 0; i < m_allRedInfoListParent.transform.childCount; i++)
			{
				UnityEngine.GameObject.Destroy(m_allRedInfoListParent.transform.GetChild(i).gameObject);
			}
		}
	}
