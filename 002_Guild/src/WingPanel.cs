/*
 * Runs a wing-upgrade screen. It reads the local player's wing level and experience, looks up the
 * matching Wing table row, and draws a twelve-slot ring, an experience bar, skill and attribute
 * lists, the upgrade cost, a 3D wing model and a grid of items that can be fed for experience.
 * OnStart caches child transforms and wires handlers, then InitData draws everything once; the
 * public UpdateLevel, UpdateExp, ShowExpChange and UpdateSelectItemNum redraw parts after that.
 * Feeding an item sends U2GS_WingRise, and holding an item down repeats the send from Update every
 * 0.3 seconds. Shared state ties it together: m_selectItemId, the ring sprites currently filling,
 * and m_preLevel, which marks the slots newly passed so only those get effects.
 */
using Common;
using Common.CommonHelper;
using Database;
using Goods;
using Game;
using Locale;
using Network;
using Network.Messages;
using System.Collections.Generic;
using System;
using Table;
using UI;
using UnityEngine;
using UniScene;
using UniScene.VFX;
using PelnoTra;

public class WingPanel : UIScene
{
	/// <summary>
	/// Animation clip played in a loop on the wing model, and only if the model has a clip by this
	/// name.
	/// </summary>
	const string m_wingModelAniName = "run";
	/// <summary>
	/// Slot count of the ring; GetDisLevel folds any wing level onto slot 1..12.
	/// </summary>
	public const int m_ringLevelMax = 12;
	/// <summary>
	/// Seconds the connecting-bar fill animation in Update takes to go from empty to full.
	/// </summary>
	const float m_fillConnectingTime = 0.5f;
	/// <summary>
	/// Sentinel meaning no connecting animation is running; Update compares the timer against this
	/// exact value.
	/// </summary>
	const float m_fillConnectingUnAbleTime = -100.0f;

	/// <summary>
	/// Path under m_wingRing: slot number 1..12, then a child name such as iconPath or slotPath;
	/// for example slot 3 with iconPath gives "level3_slot/icon".
	/// </summary>
	const string slotStr = "level{0}_slot/{1}";
	/// <summary>
	/// Path of the bar after a slot; slot 3 with expPath gives "exp_slot3/exp_slot".
	/// </summary>
	const string connctingStr = "exp_slot{0}/{1}";
	const string slotPath ="level_exp";
	const string iconPath = "icon";
	const string expPath = "exp_slot";	

	const string propPath = "UI/Panel/wing/PropItem";
	const string skillPath = "UI/Panel/wing/SkillItem";
	const string itemSelectPanelPath = "UI/Panel/wing/ItemSelectPanel";
	const string moreSkillPanelPath = "UI/Panel/wing/SeeMoreSkillPanel";
	/// <summary>
	/// Sprite-name format for the now/next level icons, filled with a ring slot number.
	/// </summary>
	const string startSignPath = "xingzuo{0}";
	const string levelEffectPath = "ui/g_32";
	const string stageEffectPath = "ui/g_33";

	/// <summary>
	/// Passed in the item-id position together with wing.cast_money, both to CheckItemAndJump and
	/// to UILabelTool.SetMaterial, so the money cost is checked and shown the same way as an item.
	/// </summary>
	const int wealthType = -2;
	/// <summary>
	/// Count of the selected item sent with each feed request and checked in the bag before
	/// sending.
	/// </summary>
	const int needItemNum = 1;

	const int skillNowWidth = 217;
	/// <summary>
	/// Description width applied to each row of the see-more skills popup.
	/// </summary>
	const int skillShowWidth = 273;

	//ring
	Transform m_wingRing;

	//exp detail
	UILabel m_nowDetailedExp;
	/// <summary>
	/// Fill is current experience divided by the level's requirement, clamped to 0..1.
	/// </summary>
	UISprite m_nowDetailedExpProgress;

	//level
	UISprite m_levelNowIcon;
	/// <summary>
	/// Shows the slot after the current one, wrapping from 12 back to 1.
	/// </summary>
	UISprite m_levelNextIcon;

	//money
	UILabel m_levelUpMoney;

	//exp add
	UILabel m_expChange;

	//push area
	Transform m_right;

	UILabel m_powerLabel;

	Transform m_addItemPoint;

	//wing ring
	UISprite m_fillLevelSprite;
	UISprite m_connectingSprite;

	//skill
	Transform m_skillPanelPoint;
	Transform m_skillList;

	//prop
	Transform m_propList;

	//item
	Transform m_itemList;

	//wing model
	Transform m_wingModel;
	Transform m_wingModelPoint;
	/// <summary>
	/// Model id of the loaded wing; 0 means none loaded yet, which forces a load in
	/// UpdateWingModel.
	/// </summary>
	int m_wingModelIndex;

	/// <summary>
	/// World position computed once in WingPos by projecting the UI anchor into the 3D camera;
	/// every loaded model is placed here.
	/// </summary>
	Vector3 m_wingModelPos = Vector3.zero;
	Vector3 m_wingModelAngles = new Vector3(-0.82f,85.9f,-101.5f);

	/// <summary>
	/// Ids returned by m_vfxCont.Play for per-slot effects, kept so ClearLevelVFX can stop them.
	/// </summary>
	List<uint> m_levelEffectIds = new List<uint>();

	// display
	bool m_isMax;

	/// <summary>
	/// Target offset and scale of the experience-change label tween in ShowExpChange.
	/// </summary>
	Vector3 m_expChangeToPos = new Vector3(0, 60, 0);
	Vector3 m_expChangeToScale = new Vector3(2.5f, 2.5f, 2.5f);

	/// <summary>
	/// Skill row i sits at m_skillInitPos - m_skillDisPos * i, so row 2 lands at (-141, -200, 0).
	/// </summary>
	Vector3 m_skillInitPos = new Vector3(-141, 0, 0);
	Vector3 m_skillDisPos = new Vector3(0, 100, 0);

	/// <summary>
	/// Attribute row i sits at m_propInitPos - m_propDisPos * i, so row 1 lands at (0, -71, 0).
	/// </summary>
	Vector3 m_propInitPos = new Vector3(0, -26, 0);
	Vector3 m_propDisPos = new Vector3(0, 45, 0);

	Vector3 m_moreSkillPanelPos = new Vector3(0, -216.5f, 0);
	/// <summary>
	/// First row position inside the see-more popup; later rows step down by m_skillDisPos.
	/// </summary>
	Vector3 m_moreSkillInitPos = new Vector3(-141, 95, 0);

	/// <summary>
	/// Starts at the sentinel so no connecting animation runs until UpdateConnecting sets it.
	/// </summary>
	float m_fillConnectingTimeMark = m_fillConnectingUnAbleTime;

	/// <summary>
	/// Item chosen for feeding; 0 means none, which AddExp reports and SelectItemToAddExp rejects.
	/// </summary>
	int m_selectItemId;
	/// <summary>
	/// Grid cell currently highlighted; OnSelectState uses it to turn the old highlight off.
	/// </summary>
	GameObject m_selectItemGo;

	/// <summary>
	/// Hold-to-feed state: set on press, cleared on release or failure; the mark counts down to the
	/// next repeat.
	/// </summary>
	bool m_isPressToUse;
	float m_pressUseIntervalMark;
	const float m_pressUseIntervalConst = 0.3f;

	BindVFXContainer m_vfxCont;

	/// <summary>
	/// Ring slot shown at the last UpdateLevel; starts at 1 so the first ring draw plays effects on
	/// all lit slots.
	/// </summary>
	int m_preLevel = 1;

	/// <summary>
	/// Up to three batch buttons named "0", "1", "2"; the name is parsed as an index into the item
	/// grid.
	/// </summary>
	Transform[] m_batchOp = new Transform[3];

	/// <summary>
	/// Pair of labels on the hide button; exactly one is active, chosen by UpdateHideState.
	/// </summary>
	UILabel m_hideButtonHide;
	UILabel m_hideButtonShow;

	/// <summary>
	/// Finds and caches every widget first, because InitData and everything it calls write to those
	/// cached fields. The 3D camera opened here and the attribute-change subscription are both
	/// undone in OnPreDestroy.
	/// </summary>
	protected override void OnStart()
	{
		Transform anchor = this.transform.FindChild("Anchor/Offset");

		Transform expMessage = anchor.FindChild("Left/Exp");

		//left
		m_wingModelPoint = anchor.FindChild("Left/WingModel");

		//exp
		m_nowDetailedExp = expMessage.FindChildComponent<UILabel>("ExpDislay/ExpDesc");
		m_nowDetailedExpProgress = expMessage.FindChildComponent<UISprite>("ExpDislay/ExpProgress");
		m_expChange = expMessage.FindChildComponent<UILabel>("Level_next/DisPlay");

		//level
		m_levelNowIcon = expMessage.FindChildComponent<UISprite>("Level_now/Icon");
		m_levelNextIcon = expMessage.FindChildComponent<UISprite>("Level_next/Icon");

		//ring
		m_wingRing = anchor.FindChild("Left/WingRing");

		//right
		m_right = anchor.FindChild("Right");

		//skill
		m_skillPanelPoint = m_right.FindChild("SkillPoint");
		m_skillList = m_skillPanelPoint.FindChild("SkillList");

		//prop
		m_propList = m_right.FindChild("PropList/Panel");

		//item
		m_itemList = m_right.FindChild("ItemAdd/ListPoint");

		//other
		m_powerLabel = anchor.FindChildComponent<UILabel>("Left/WingPower");

		m_levelUpMoney = m_right.FindChildComponent<UILabel>("MoneyCost/Num");

		m_addItemPoint = m_right.FindChild("ItemAdd/PanelPoint");

		//hide label
		m_hideButtonHide = anchor.FindChild("HideButton/Label").GetComponent<UILabel>();
		m_hideButtonShow = anchor.FindChild("HideButton/Label1").GetComponent<UILabel>();

		Transform batchList = m_right.FindChild("ItemAdd/ListPoint1");
		// Missing batch buttons are skipped, leaving that array slot null.
		for (int i = 0; i < 3; i++)
		{
			Transform obj = batchList.FindChild(i.ToString());
			if (obj != null)
			{
				m_batchOp[i] = obj;
				UIEventListener.Get(obj.gameObject).onClick += OnClick_Batch;
			}
		}

		UIEventListener.Get(anchor.FindChild("HideButton").gameObject).onClick += OnClick_Hide;

		UIEventListener.Get(m_right.FindChild("ItemAdd/Button").gameObject).onClick += OnClick_AddItem;

		UIEventListener.Get(m_right.FindChild("ExpAdd/Button").gameObject).onClick += OnClick_AddExp;

		UIEventListener.Get(m_right.FindChild("SkillPoint/SeeMore").gameObject).onClick += OnClick_SeeMoreSkill;

		UIEventListener.Get(anchor.FindChild("Close_Button").gameObject).onClick += delegate(GameObject go)
		{
			Singleton<UIManager>.Instance.CloseScene(this, true);
		};

		// Must run after all lookups above, since drawing writes to the cached widgets.
		InitData();

		LoadTexture();

		Singleton<UIManager>.Instance.OpenCamera(CameraType.ThreeD);

		FillStr();

		// Keeps the hide button in step with the FashionFlag attribute; removed in OnPreDestroy.
		Game.Sig.property.slot_AttributeChange_int += OnHideFlagChange;
	}

	/// <summary>
	/// Sets the title and the see-more caption from localized text.
	/// </summary>
	void FillStr()
	{
		Transform anchor = this.transform.FindChild("Anchor/Offset");
		anchor.FindChildComponent<UILabel>("Tittle").text = TextManager.GetText_S(TextDef.WingPanel_003);
		anchor.FindChildComponent<UILabel>("Right/SkillPoint/SeeMore/Desc").text = TextManager.GetText_S(TextDef.WingPanel_008);
	}

	/// <summary>
	/// Undoes OnStart: closes the 3D camera, stops effects and drops the attribute subscription.
	/// </summary>
	protected override void OnPreDestroy()
	{
		Singleton<UIManager>.Instance.CloseCamera(CameraType.ThreeD);

		if (m_vfxCont != null)
		{
			m_vfxCont.StopAll();
			m_vfxCont = null;
		}

		Game.Sig.property.slot_AttributeChange_int -= OnHideFlagChange;
	}

	/// <summary>
	/// Maps a wing level onto a ring slot 1..12. Level 14 gives 14 % 12 = 2; level 12 gives 0,
	/// which becomes 12; and a level whose row has exp == -1 (the top level) always shows slot 12,
	/// whatever the remainder.
	/// </summary>
	int GetDisLevel(int nowLevel)
	{
		int disLevel = (nowLevel % m_ringLevelMax);
		Wing wing = Wing.Get(nowLevel);
		if (disLevel == 0 || (wing != null && wing.exp == -1))
		{
			disLevel = m_ringLevelMax;
		}

		return disLevel;
	}

	/// <summary>
	/// The texture loads asynchronously, so the panel may already be closed when it arrives. The
	/// callback asks SinglePanelMgr for a live wing panel: if one exists the texture is applied and
	/// registered with it through AddDynaUsedTextures; if none does, it is unloaded at once.
	/// </summary>
	void LoadTexture()
	{
		string fileName = "Textures/UI/diamond_BG";

		TextureLoader.AsyncLoadTexture(fileName, delegate(UnityEngine.Object retObject)
		{
			Texture2D tex = retObject as Texture2D;
			WingPanel panel = Singleton<SinglePanelMgr>.Instance.TryGetWingPanel();
			if (panel != null)
			{
				UITexture textureBack = this.transform.FindChildComponent<UITexture>("Anchor/Offset/Background/Textbak");
				if (textureBack != null && tex != null)
				{
					textureBack.mainTexture = tex;
				}

				panel.AddDynaUsedTextures(tex);
			}
			else
			{
				TextureLoader.UnloadTexture(ref tex);
			}
		});
	}

	#region more skill

	/// <summary>
	/// Loads the see-more popup synchronously under the skill area and fills it. Clicking its Mask
	/// child destroys the popup root, which is the Mask's parent; detaching first removes it from
	/// the hierarchy right away, since Destroy runs at the end of the frame.
	/// </summary>
	void OnClick_SeeMoreSkill(GameObject go)
	{
		GameObject seeMoreSkillPanelGo = null;

		UnityEngine.Object obj = ResourcesManager.sharedInstance.SyncLoadUIAsset<UnityEngine.Object>(moreSkillPanelPath, null);
		if (obj != null)
		{
			seeMoreSkillPanelGo = UnityEngine.Object.Instantiate(obj) as GameObject;
			Transform transform = seeMoreSkillPanelGo.transform;
			transform.parent = m_skillPanelPoint;
			transform.localPosition = m_moreSkillPanelPos;
			transform.localScale = Vector3.one;

			UIEventListener.Get(transform.FindChild("Mask").gameObject).onClick = delegate(GameObject btn)
			{
				Transform parent = btn.transform.parent;
				parent.parent = null;
				UnityEngine.Object.Destroy(parent.gameObject);
			};

			InitMoreSkillList(transform.FindChild("Panel"));
		}
	}

	/// <summary>
	/// Collects each distinct skill id across all wing rows, keeping first appearance in the order
	/// Wing.GetKeys(false) returns, then makes one row per skill.
	/// </summary>
	void InitMoreSkillList(Transform parent)
	{
        int skillId;
		List<int> skillIdList = new List<int>();
		List<int> wingList = Wing.GetKeys(false);
		for (int i = 0; i < wingList.Count; i++)
		{
			Wing wing = Wing.Get(wingList[i]);
			for (int j = 0; wing != null && j < wing.skillIds.GetArrayCount(); j++)
			{
				if (wing.skillIds.TryGet<int>(j, out skillId))
				{
					if (!skillIdList.Contains(skillId))
					{
						skillIdList.Add(skillId);
					}
				}
			}
		}

		for (int i = 0; i < skillIdList.Count; i++)
		{
			skillId = skillIdList[i];
			GameObject go = null;
			UnityEngine.Object obj = ResourcesManager.sharedInstance.SyncLoadUIAsset<UnityEngine.Object>(skillPath, null);
			if (obj != null)
			{
				go = UnityEngine.Object.Instantiate(obj) as GameObject;
				Transform transform = go.transform;
				transform.parent = parent;

				// Rows stack downward from m_moreSkillInitPos, one m_skillDisPos step apart.
				transform.localPosition = m_moreSkillInitPos - m_skillDisPos * i;
				transform.localScale = Vector3.one;

				UILabel desc = transform.FindChildComponent<UILabel>("Desc");
				desc.width = skillShowWidth;

				InitSkillItem(go, skillId);
			}
		}
	}

	#endregion

	/// <summary>
	/// Opens the item-select popup under the right side; it is also the click handler of the
	/// selected-item slot, so that slot reopens the popup. Passing null as the existing list makes
	/// InitItemList add every usable item of the current level.
	/// </summary>
	void OnClick_AddItem(GameObject go)
	{
		GameObject itemSelectPanel = null;

		UnityEngine.Object obj = ResourcesManager.sharedInstance.SyncLoadUIAsset<UnityEngine.Object>(itemSelectPanelPath, null);
		if (obj != null)
		{
			itemSelectPanel = UnityEngine.Object.Instantiate(obj) as GameObject;
			Transform transform = itemSelectPanel.transform;
			transform.parent = m_right;
			transform.localPosition = new Vector3(237.6f, -50.3f, 0);
			transform.localScale = Vector3.one;
            
			// Both the background and the button close the popup; each has the popup root as its
			// parent.
			UIEventListener.Get(transform.FindChild("Bg").gameObject).onClick = OnClick_CloseSelectPanel;

			UIEventListener.Get(transform.FindChild("Button").gameObject).onClick = OnClick_CloseSelectPanel;

			InitItemList(transform.FindChild("Panel").gameObject, null);
		}
	}

	/// <summary>
	/// The highlighted cell lives inside the popup, so its reference is cleared before the popup is
	/// destroyed, then the chosen item is shown in the slot.
	/// </summary>
	void OnClick_CloseSelectPanel(GameObject go)
	{
		//close
		m_selectItemGo = null;

		UnityEngine.Object.Destroy(go.transform.parent.gameObject);

		SetSelectedItemToShow();
	}

	/// <summary>
	/// Rebuilds the selected-item slot: clears its old children, then shows m_selectItemId with its
	/// bag count and makes a click reopen the popup.
	/// </summary>
	void SetSelectedItemToShow()
	{
		if (m_addItemPoint.childCount > 0)
		{
			// Walks backward because detaching a child shifts the indexes of the ones after it.
			for (int i = m_addItemPoint.childCount - 1; i >= 0; i--)
			{
				Transform trans = m_addItemPoint.GetChild(i);
				trans.parent = null;
				UnityEngine.Object.Destroy(trans.gameObject);
			}
		}

		uint itemCount = (uint)Singleton<BackpackInfoManager>.Instance.GetItemCountInBag(m_selectItemId);
		GameObject go = ItemSet.SetItem(m_addItemPoint.gameObject, m_selectItemId, itemCount, false, false);
		if (go != null)
		{
			go.AddComponent<BoxCollider>().size = new Vector3(100, 100, 0);
			go.RequireComponent<UIDragScrollView>();
			go.transform.localPosition = Vector3.zero;
			go.name = m_selectItemId.ToString();
			VisualWhenItemZeroOrOne(itemCount, go.transform);
			UIEventListener.Get(go).onClick = OnClick_AddItem;
		}
	}

	/// <summary>
	/// Refreshes bag counts in the item grid, reading each cell's id from the UICustomDataHolder
	/// that InitItemList put on its "Item" child.
	/// </summary>
	public void UpdateSelectItemNum()
	{
		if (m_itemList.childCount > 0)
		{
			for (int i = 0; i < m_itemList.childCount; i++)
			{
				Transform parent = m_itemList.GetChild(i);
				Transform item = parent.FindChild("Item");
				int itemId = (int)UICustomDataHolder.Get(item.gameObject).data;
				uint itemCount = (uint)Singleton<BackpackInfoManager>.Instance.GetItemCountInBag(itemId);
				VisualWhenItemZeroOrOne(itemCount, parent);
				parent.FindChildComponent<UILabel>("Item/Num").text = itemCount.ToString();
			}
		}
	}

	/// <summary>
	/// Adds one grid cell for each use item of the current level's Wing row, skipping ids in
	/// existItemIdList. Each cell is named by its item id (UpdateUseItemList parses that name) and
	/// its "Item" child carries the id as custom data. Pressing a cell selects it, sends one feed
	/// at once and starts the hold repeat; releasing stops the repeat. Layout is redone only if a
	/// cell was added.
	/// </summary>
	void InitItemList(GameObject parent, List<int> existItemIdList)
	{
		bool dataChange = false;

		int level = Singleton<PanelLogicManager>.Instance.wingPanelLogic.nowLevel;
		Wing wing = Wing.Get(level);
		if (wing != null && wing.useItem != null)
		{
			int itemId = 0;
			for (int i = 0; i < wing.useItem.GetArrayCount(); i++)
			{
				if (wing.useItem.TryGet<int>(i, out itemId))
				{
					if (existItemIdList != null && existItemIdList.Contains(itemId))
					{
						continue;
					}

					dataChange = true;

					GameObject parentItem = ItemSet.SetItemBg(parent, -1, 0, 0, ItemSet.LockState.NoLock);

					parentItem.name = itemId.ToString();

					uint itemCount = (uint)Singleton<BackpackInfoManager>.Instance.GetItemCountInBag(itemId);
					GameObject go = ItemSet.SetItem(parentItem, itemId, itemCount, false, false);
					if (go != null)
					{
						go.AddComponent<BoxCollider>().size = new Vector3(100, 100, 0);
						go.RequireComponent<UIDragScrollView>();
						go.name = "Item";
						UICustomDataHolder.Get(go).data = itemId;

						// Restores the highlight on the chosen item when the grid is rebuilt.
						if (m_selectItemId == itemId)
						{
							OnSelectState(go);
						}

						VisualWhenItemZeroOrOne(itemCount, go.transform);

						UIEventListener.Get(go).onPress = delegate(GameObject _go, bool isPress)
						{
							if (isPress)
							{
								if (_go != null)
								{
									SelectItemToAddExp((int)UICustomDataHolder.Get(_go).data);
									OnSelectState(_go);

									m_isPressToUse = true;
									// The first repeat waits a full interval after the immediate
									// send.
									m_pressUseIntervalMark = m_pressUseIntervalConst;
								}
							}
							else
							{
								m_isPressToUse = false;
							}
						};
					}
				}
			}
		}

		if (dataChange)
		{
			ReSortItems(parent);
		}
	}

	/// <summary>
	/// Lays cells out four per row, 135 apart across and 85 apart between rows; child 5 goes to
	/// (135, 85, 0).
	/// </summary>
	void ReSortItems(GameObject parent)
	{
		if (parent != null)
		{
			Transform temp = parent.transform;
			int childCount = temp.childCount;
			for (int i = 0; i < childCount; i++)
			{
				Transform child = temp.GetChild(i);
				child.localPosition = new Vector3(135 * (i % 4), 85 * (i / 4), 0);
			}
		}
	}

	/// <summary>
	/// Id 0 is rejected. The result of AddExp is returned so UpdatePressUse can stop repeating once
	/// a feed fails.
	/// </summary>
	bool SelectItemToAddExp(int itemId)
	{
		if (itemId == 0)
		{
			return false;
		}

		m_selectItemId = itemId;

		return AddExp();
	}

	/// <summary>
	/// Writes the count label only for counts 0 and 1, leaving others as SetItem drew them. It
	/// tries "Item/Num" first (when given the cell) and then "Num" (when given the item itself), so
	/// either transform works.
	/// </summary>
	void VisualWhenItemZeroOrOne(uint num, Transform temp)
	{
		if (temp != null)
		{
			if (num == 0 || num == 1)
			{
				UILabel text = null;
				text = temp.FindChildComponent<UILabel>("Item/Num");
				if (text == null)
				{
					text = temp.FindChildComponent<UILabel>("Num");
				}
				text.enabled = true;
				text.text = num.ToString();
			}
		}
	}

	/// <summary>
	/// Moves the highlight: hides the "SelectBg" sibling of the previous item and shows the one
	/// beside the new item. Selecting the same item again does nothing.
	/// </summary>
	void OnSelectState(GameObject item)
	{
		if (item != null)
		{
			if (item != m_selectItemGo)
			{
				if (m_selectItemGo != null)
				{
					GameObject bg = m_selectItemGo.transform.parent.FindChild("SelectBg").gameObject;
					if (bg != null)
					{
						bg.gameObject.SetActive(false);
					}
				}

				GameObject target = item.transform.parent.FindChild("SelectBg").gameObject;
				if (target != null)
				{
					target.gameObject.SetActive(true);
				}

				m_selectItemGo = item;
			}
		}
	}

	void OnClick_AddExp(GameObject go)
	{
		AddExp();
	}

	/// <summary>
	/// Checks run in order: top level, then Wing row present (none returns false silently), then
	/// item chosen, then item row present, then item level not above the player's level; each
	/// failure except the missing row shows a message and returns false. The request goes out only
	/// when both CheckItemAndJump calls return false, and true is returned only then.
	/// </summary>
	bool AddExp()
	{
		bool ret = false;

		if (m_isMax)
		{
			Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.WingPanel_015), null);
			return ret;
		}

		Wing wing = Wing.Get(Singleton<PanelLogicManager>.Instance.wingPanelLogic.nowLevel);
		if (wing != null)
		{
			if (m_selectItemId == 0)
			{
				ButtonInformation confirmButton = new ButtonInformation();
				confirmButton.buttonName = Singleton<TextManager>.Instance.GetTextConfirm();
				string message = TextManager.GetText_S(TextDef.WingPanel_017);
				Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, message, confirmButton);

				return ret;
			}

			Item itemS = Item.Get(m_selectItemId);
			if (itemS != null)
			{
				if (itemS.level > LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level))
				{
					ButtonInformation confirmButton = new ButtonInformation();
					confirmButton.buttonName = Singleton<TextManager>.Instance.GetTextConfirm();
					string message = TextManager.GetText_S(TextDef.WingPanel_026);
					Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, message, confirmButton);

					return ret;
				}
			}
			else
			{
				ButtonInformation confirmButton = new ButtonInformation();
				confirmButton.buttonName = Singleton<TextManager>.Instance.GetTextConfirm();
				string message = TextManager.GetText_S(TextDef.WingPanel_024);
				Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, message, confirmButton);

				return ret;
			}

			// Money is checked first, then one of the selected item.
			if (!ItemJumpPanel.CheckItemAndJump(wealthType, wing.cast_money, UIPanelName.WingPanel) &&
				!ItemJumpPanel.CheckItemAndJump(m_selectItemId, needItemNum, UIPanelName.WingPanel))
			{
				U2GS_WingRise msg = new U2GS_WingRise();
				msg.m_itemID = (uint)m_selectItemId;
				msg.m_itemNum = needItemNum;
				msg.m_firstBind = 0;
				Networker.Instance.SendMessage(msg);
				ret = true;
			}
		}

		return ret;
	}

	/// <summary>
	/// Opens skill details for the id that InitSkillItem stored on the row.
	/// </summary>
	void OnClick_SkillTip(GameObject go)
	{
		int id = (int)UICustomDataHolder.Get(go).data;

		SkillDetailPanel.Open(id, TextManager.GetText_S(TextDef.WingPanel_014), go, 0);
	}

	/// <summary>
	/// Flips the bit with value 2 in FashionFlag and keeps the rest: 3 becomes 1, and 1 becomes 3.
	/// The result is narrowed to sbyte for the message. The button itself changes only when the
	/// updated attribute comes back through OnHideFlagChange.
	/// </summary>
	void OnClick_Hide(GameObject go)
	{
		if (LPersistentData.props != null)
		{
			uint nowFlag = (uint)LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.FashionFlag);
			uint fixTemp = ~(nowFlag & 2) & 2;
			uint flag = fixTemp | (nowFlag & ~2u);

			U2GS_IsDisplayFashion msg = new U2GS_IsDisplayFashion();
			msg.m_flag = (sbyte)flag;
			Networker.Instance.SendMessage(msg);
		}
	}

	/// <summary>
	/// Sends the one-touch rise request, which carries no item or count.
	/// </summary>
	void ComfirmOneTouchUp()
	{
		U2GS_WingRiseOneTouch msg = new U2GS_WingRiseOneTouch();
		Networker.Instance.SendMessage(msg);
	}

	/// <summary>
	/// Parses the button name as a grid index ("1" picks the second cell), reads that cell's item
	/// id, and runs the same money and item checks as AddExp before opening WingOneTouch with the
	/// id. The index follows child order in m_itemList.
	/// </summary>
	void OnClick_Batch(GameObject go)
	{
		Wing wing = Wing.Get(Singleton<PanelLogicManager>.Instance.wingPanelLogic.nowLevel);
		if (wing != null)
		{
			int id = 0;
			if (int.TryParse(go.name, out id) && m_itemList != null && m_itemList.childCount > id)
			{
				Transform itemT = m_itemList.GetChild(id);
				Transform item = itemT.FindChild("Item");
				int itemId = (int)UICustomDataHolder.Get(item.gameObject).data;

				if (!ItemJumpPanel.CheckItemAndJump(wealthType, wing.cast_money, UIPanelName.WingPanel) &&
					!ItemJumpPanel.CheckItemAndJump(itemId, needItemNum, UIPanelName.WingPanel))
				{
					WingOneTouch.Open(itemId);
				}
			}
		}
	}

	#region init UI

	/// <summary>
	/// WingPos must come first because UpdateWingModel places the model at m_wingModelPos. InitAll
	/// draws the ring and experience; UpdateLevel with isInit set then draws the rest without
	/// redrawing the ring.
	/// </summary>
	void InitData()
	{
		WingPos();

		int level = LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.WingLevel);
		InitAll(level);

		UpdateLevel(level, true);
		UpdateHideState();
	}

	void WingPos()
	{
		//wing position
		CommonHelper.UIHelps.GetGameObjectPositionFromUICameraToTagCamera(m_wingModelPoint.gameObject, Singleton<UIManager>.Instance.camera
			, Singleton<UIManager>.Instance.Camera3D, ref m_wingModelPos, m_wingModelPoint.localPosition.z);
	}

	/// <summary>
	/// Stops slot effects, redraws the ring, then the level icons and experience.
	/// </summary>
	void InitAll(int level)
	{
		ClearLevelVFX();

		InitFillWingRing(level);

		int exp = LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.PriProp_WingExp);

		int disLevel = GetDisLevel(level);

		// UpdateLevelDetail writes "0/need", and UpdateExp right after writes the real value, so
		// this order matters.
		UpdateLevelDetail(disLevel, level);

		UpdateExp(exp, level);
	}

	/// <summary>
	/// Lights every slot below the display slot and grays the rest, playing an effect only on lit
	/// slots at or above m_preLevel. With m_preLevel 3 and display slot 6, slots 1..5 are lit and
	/// slots 3, 4 and 5 get effects. It then remembers the current slot's fill sprite and
	/// connecting bar for later experience updates.
	/// </summary>
	void InitFillWingRing(int nowLevel)
	{
		int disLevel = GetDisLevel(nowLevel);
		for (int i = 1; i <= m_ringLevelMax; i++)
		{
			UISprite temp = m_wingRing.FindChildComponent<UISprite>(string.Format(slotStr, i, iconPath));
			UISprite temp2 = m_wingRing.FindChildComponent<UISprite>(string.Format(slotStr, i, slotPath));	   
			UISprite temp3 = m_wingRing.FindChildComponent<UISprite>(string.Format(connctingStr, i, expPath));
			if (temp2 != null && temp3 != null && temp != null)
			{
				if (i < disLevel)
				{
					temp.color = Color.white;
					temp2.fillAmount = 1;
					temp3.fillAmount = 1;

					if (m_preLevel <= i)
					{
						PlayLevelVFX(temp.transform);
					}
				}
				else
				{
					temp.color = Color.gray;
					temp2.fillAmount = 0;
					temp3.fillAmount = 0;
				}
			}
		}

		// Slot disLevel's sprites receive live experience fill from UpdeteRingExp.
		m_fillLevelSprite = m_wingRing.FindChildComponent<UISprite>(string.Format(slotStr, disLevel, slotPath));
		m_connectingSprite = m_wingRing.FindChildComponent<UISprite>(string.Format(connctingStr, disLevel, expPath));
	}

	/// <summary>
	/// Redraws after a level change. When not initializing: landing on slot 1 below the top level
	/// resets the whole ring and plays the stage effect; otherwise, if the slot went down, effects
	/// are cleared and m_preLevel restarts at 1 before the ring is redrawn. For example, going from
	/// slot 4 to 5 relights the ring with an effect on slot 4.
	/// </summary>
	public void UpdateLevel(int nowLevel, bool isInit = false)
	{
		int disLevel = GetDisLevel(nowLevel);

		Wing wing = Wing.Get(nowLevel);

		if (!isInit && IsNewStage(disLevel) && !IsWingMax(wing))
		{
			InitAll(nowLevel);
			PlayStageVFX();
		}
		else if (!isInit)
		{
			if (m_preLevel > disLevel)
			{
				ClearLevelVFX();
				m_preLevel = 1;
			}
			InitFillWingRing(nowLevel);

			UpdateLevelDetail(disLevel, nowLevel);
		}

		UpdateStageDesc(wing);

		UpdateGetSkillList(wing);

		UpdateGetPropList(wing);

		UpdateMoney(nowLevel);

		UpdateWingModel(wing);

		UpdateUseItemList(wing);

		if (IsWingMax(wing))
		{
			WingMaxDisplay(isInit);
		}

		UpdateWingPower(nowLevel);

		// Stored last so the ring redraw above still compares against the previous slot.
		m_preLevel = disLevel;
	}

	/// <summary>
	/// Plays the stage effect on the model anchor, creating the shared container on first use. Its
	/// id is not kept, so ClearLevelVFX does not stop it.
	/// </summary>
	private void PlayStageVFX()
	{
		if (m_wingModelPoint != null)
		{
			if (m_vfxCont == null)
				m_vfxCont = new BindVFXContainer();

			m_vfxCont.Play(stageEffectPath, false, m_wingModelPoint, null, LayerUtils.UI);
		}
	}

	/// <summary>
	/// Plays a slot effect and records its id for ClearLevelVFX.
	/// </summary>
	private void PlayLevelVFX(Transform trans)
	{
		if (trans != null)
		{
			if (m_vfxCont == null)
				m_vfxCont = new BindVFXContainer();

			m_levelEffectIds.Add(m_vfxCont.Play(levelEffectPath, false, trans, null, LayerUtils.UI));
		}
	}

	/// <summary>
	/// Stops each recorded slot effect; does nothing until the container exists.
	/// </summary>
	private void ClearLevelVFX()
	{
		if (m_vfxCont != null)
		{
			for (int i = 0; i < m_levelEffectIds.Count; i++)
			{
				m_vfxCont.Stop(m_levelEffectIds[i]);
			}
		}
	}

	void ReSetPress()
	{
		m_isPressToUse = false;
	}

	/// <summary>
	/// Shows power from the Battlepower row keyed by wing level; the label stays as it was when
	/// there is no row.
	/// </summary>
	void UpdateWingPower(int nowLevel)
	{
		//attribute power
		Battlepower battle = Battlepower.Get(nowLevel);
		if (battle != null)
		{
			m_powerLabel.text = string.Format(TextManager.GetText_S(TextDef.WingPanel_004), battle.wingpower);
		}
	}

	/// <summary>
	/// A row with exp == -1 marks the top level; a missing row does not count.
	/// </summary>
	bool IsWingMax(Wing wing)
	{
		return (wing != null && wing.exp == -1);
	}

	/// <summary>
	/// Slot 1 means a new ring has started.
	/// </summary>
	bool IsNewStage(int disLevel)
	{
		return (disLevel == 1);
	}

	/// <summary>
	/// Sets m_isMax, which from then on blocks AddExp and UpdateExp; nothing in this class clears
	/// it. It fills the current slot and shows "MAX" and "-/-". On first draw it also fills the
	/// last connecting bar and plays a slot effect; otherwise it plays the stage effect.
	/// </summary>
	void WingMaxDisplay(bool isInit)
	{
		m_isMax = true;
		m_fillLevelSprite.fillAmount = 1f;
		m_nowDetailedExpProgress.fillAmount = 1;
		m_nowDetailedExp.text = "MAX";
		m_levelUpMoney.text = "-/-";
		m_fillLevelSprite.transform.parent.FindChildComponent<UISprite>(iconPath).color = Color.white;

		if (isInit)
		{
			m_wingRing.FindChildComponent<UISprite>(string.Format(connctingStr, m_ringLevelMax, expPath)).fillAmount = 1.0f;
			PlayLevelVFX(m_fillLevelSprite.transform);
		}
		else
		{
			PlayStageVFX();
		}
	}

	/// <summary>
	/// Keeps grid cells whose name parses to an id the new level still uses and destroys the rest,
	/// walking backward. Destroying the selected item's cell stops the hold repeat but keeps
	/// m_selectItemId. InitItemList then adds the missing ids.
	/// </summary>
	void UpdateUseItemList(Wing wing)
	{
		if (m_itemList != null && wing != null)
		{
			List<int> existItemList = new List<int>();

			for (int i = m_itemList.childCount - 1; i >= 0; i--)
			{
				Transform child = m_itemList.GetChild(i);
				int itemId = 0;
				if (int.TryParse(child.name, out itemId) && wing.ContainUseItem(itemId))
				{
					existItemList.Add(itemId);
				}
				else
				{
					if (m_selectItemId == itemId)
					{
						ReSetPress();
					}

					child.parent = null;
					UnityEngine.Object.Destroy(child.gameObject);
				}
			}

			InitItemList(m_itemList.gameObject, existItemList);
		}
	}

	/// <summary>
	/// Reloads only when the model id changed, or when none is loaded yet (index 0), unloading the
	/// old model first. The model is parented beside the anchor, scaled by 360, posed with fixed
	/// angles and moved to the UIRole layer; it is loaded only if the prefab asset exists.
	/// </summary>
	void UpdateWingModel(Wing wing)
	{
		if (wing != null)
		{
			if (m_wingModelIndex == 0 || m_wingModelIndex != wing.model)
			{
				m_wingModelIndex = wing.model;

				if (m_wingModel != null)
				{
					m_wingModel.parent = null;
					GameAssetsLoader.Unload(ref m_wingModel);
				}
    
				string path = RoleLoader.EntityInfo.GetWingResourcePath(m_wingModelIndex);
				if (ResourcesUtils.ExistAsset(path, ".prefab"))
				{
					ResHolder model = GameAssetsLoader.LoadModelFromFile(path);
					if (model)
					{
						Transform transform = (Transform)model;

						m_wingModel = transform;
						transform.parent = m_wingModelPoint.parent;
						transform.localScale = new Vector3(360, 360, 360);

						transform.position = m_wingModelPos;
						transform.localEulerAngles = m_wingModelAngles;

						NGUITools.SetLayer(transform.gameObject, LayerUtils.UIRole);

						Animation ani = transform.GetComponent<Animation>();
						if (ani != null && ani.GetClip(m_wingModelAniName) != null)
						{
							ani.Play(m_wingModelAniName);
							ani.wrapMode = WrapMode.Loop;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Resets the text to "0/need" and sets the icons; the next icon wraps, so slot 12 gives 13,
	/// which becomes 1.
	/// </summary>
	void UpdateLevelDetail(int disLevel, int nowLevel)
	{
		Wing wing = Wing.Get(nowLevel);
		if (wing != null)
		{
			UpdateNowExp(0, wing.exp);

			m_levelNowIcon.spriteName = string.Format(startSignPath, disLevel);

			int level = disLevel + 1;
			m_levelNextIcon.spriteName = string.Format(startSignPath, ((level <= m_ringLevelMax) ? level : (level - m_ringLevelMax)));
		}
	}

	void UpdateStageDesc(Wing wing)
	{
		if (wing != null)
		{
			UILabel stageDesc = this.transform.FindChildComponent<UILabel>("Anchor/Offset/Left/WingLevel");
			stageDesc.text = string.Format(TextManager.GetText_S(TextDef.WingPanel_001), wing.shownumber);
		}
	}

	/// <summary>
	/// Reuses existing rows, creates new ones when the level has more skills, and hides extra rows
	/// when it has fewer. With 3 rows and 5 skills, rows 0–2 are refilled and rows 3 and 4 are
	/// created; with 5 rows and 2 skills, rows 2–4 are hidden but kept.
	/// </summary>
	void UpdateGetSkillList(Wing wing)
	{
		if (wing != null && wing.skillIds != null)
		{
			int nowLength = wing.skillIds.GetArrayCount();
			int preLength = m_skillList.childCount;
			int skillId = 0;
			if (nowLength > preLength)
			{
				for (int i = 0; i < nowLength; i++)
				{
					if (wing.skillIds.TryGet<int>(i, out skillId))
					{
						if (i < preLength)
						{
							Transform child = m_skillList.GetChild(i);
							child.gameObject.SetActive(true);
							InitSkillItem(child.gameObject, skillId);
						}
						else
						{
							GameObject go = null;
							UnityEngine.Object obj = ResourcesManager.sharedInstance.SyncLoadUIAsset<UnityEngine.Object>(skillPath, null);
							if (obj != null)
							{
								go = UnityEngine.Object.Instantiate(obj) as GameObject;
								Transform transform = go.transform;
								transform.parent = m_skillList;

								transform.localPosition = m_skillInitPos - m_skillDisPos * i;
								transform.localScale = Vector3.one;
    
								InitSkillItem(go, skillId);
							}
						}
					}
				}
			}
			else
			{
				for (int i = 0; i < preLength; i++)
				{
					if (i < nowLength)
					{
						Transform child = m_skillList.GetChild(i);
						child.gameObject.SetActive(true);
						if (wing.skillIds.TryGet<int>(i, out skillId))
						{
							InitSkillItem(child.gameObject, skillId);
						}
					}
					else
					{
						m_skillList.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Stores the skill id for OnClick_SkillTip, then fills name, description and icon; if no proto
	/// is found, only the id is set.
	/// </summary>
	void InitSkillItem(GameObject go, int skillId)
	{
		if (go != null)
		{
			UICustomDataHolder.Get(go).data = skillId;

			Transform temp = go.transform;

			SkillProtoClient skill = Singleton<SkillManager>.Instance.GetSkillProto((uint)skillId);
			if (skill != null)
			{
				UILabel name = temp.FindChildComponent<UILabel>("Name");
				name.text = skill.m_skillName;

				UILabel desc = temp.FindChildComponent<UILabel>("Desc");
				desc.text = skill.m_skillDesc;

				UISprite icon = temp.FindChildComponent<UISprite>("Icon/Skill_Icon");

				UIResourPath.SetAllIcon(ResourceType.Skill, icon, skill.m_skillIcon);
			}
		}
	}

	/// <summary>
	/// Uses the same reuse, grow and hide scheme as the skill list, with one DataTable per
	/// attribute.
	/// </summary>
	void UpdateGetPropList(Wing wing)
	{
		if (wing != null && wing.addProperty != null)
		{
			int nowLength = wing.addProperty.GetArrayCount();
			int preLength = m_propList.childCount;

			DataTable prop;

			if (nowLength > preLength)
			{
				for (int i = 0; i < nowLength; i++)
				{
					if (wing.addProperty.TryGet<DataTable>(i, out prop))
					{
						if (i < preLength)
						{
							Transform child = m_propList.GetChild(i);
							child.gameObject.SetActive(true);
							InitPropItem(child.gameObject, prop);
						}
						else
						{
							GameObject go = null;
							UnityEngine.Object obj = ResourcesManager.sharedInstance.SyncLoadUIAsset<UnityEngine.Object>(propPath, null);
							if (obj != null)
							{
								go = UnityEngine.Object.Instantiate(obj) as GameObject;
								Transform transform = go.transform;
								transform.parent = m_propList;
								transform.localPosition = m_propInitPos - m_propDisPos * i;
								transform.localScale = Vector3.one;

								InitPropItem(go, prop);
							}
						}
					}
				}
			}
			else
			{
				for (int i = 0; i < preLength; i++)
				{
					if (i < nowLength)
					{
						Transform child = m_propList.GetChild(i);
						child.gameObject.SetActive(true);
						if (wing.addProperty.TryGet<DataTable>(i, out prop))
						{
							InitPropItem(child.gameObject, prop);
						}
					}
					else
					{
						m_propList.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Each entry is [type, value, attribType], and all three must read as ints. attribType 0 shows
	/// a flat value ("+ 50"); any other value is read in hundredths of a percent, so 250 shows "+
	/// 2.5%".
	/// </summary>
	void InitPropItem(GameObject go, DataTable item)
	{
		int type,value,attribType;
		if (go != null && item != null && item.TryGet<int>(0, out type)
			&& item.TryGet<int>(1, out value) && item.TryGet<int>(2, out attribType))
		{
			go.name = type.ToString();
			go.transform.parent = m_propList;
			go.transform.localScale = new Vector3(1, 1, 1);
			go.layer = m_propList.gameObject.layer;

			BattlePropInfo ability = BattlePropInfo.Get(type);
			if (ability != null)
			{
				UILabel tempDesc = go.transform.FindChildComponent<UILabel>("Desc");
				tempDesc.text = ability.desc;

				UILabel tempValue = go.transform.FindChildComponent<UILabel>("Value");
				
				if (attribType == 0)
				{
					tempValue.text = string.Format("+ {0}", value);
				}
				else
				{
					tempValue.text = string.Format("+ {0}%", value / 100.0f);
				}
			} 
		}
	}
	
	/// <summary>
	/// Marks the previous fill slot complete with an effect, moves the fill sprite to slot disLevel
	/// and fills the old bar. The next bar is the last one at the top level, or bar disLevel-1 when
	/// disLevel &gt; 1; at slot 1 it stays as it was. Setting the timer makes Update animate that
	/// bar over 0.5 s.
	/// </summary>
	void UpdateConnecting(Wing wing, int disLevel)
	{
		if (m_fillLevelSprite != null)
		{
			m_fillLevelSprite.fillAmount= 1.0f;
			PlayLevelVFX(m_fillLevelSprite.transform);
			m_fillLevelSprite.transform.parent.FindChildComponent<UISprite>(iconPath).color = Color.white;
		}
		
		m_fillLevelSprite = m_wingRing.FindChildComponent<UISprite>(string.Format(slotStr, disLevel, slotPath));
		m_connectingSprite.fillAmount = 1.0f;

		if (IsWingMax(wing))
		{
			m_connectingSprite = m_wingRing.FindChildComponent<UISprite>(string.Format(connctingStr, m_ringLevelMax, expPath));
		}
		else
		{
			if (disLevel > 1)
			{
				m_connectingSprite = m_wingRing.FindChildComponent<UISprite>(string.Format(connctingStr, disLevel - 1, expPath));
			}
		}

		m_fillConnectingTimeMark = m_fillConnectingTime;
	}

	public void UpdateMoney(int level)
	{
		Wing wing = Wing.Get(level);
		if (wing != null)
		{
			UILabelTool.SetMaterial(m_levelUpMoney, wealthType, (long)wing.cast_money);
		}
	}

	/// <summary>
	/// Ignored once the top level is shown. For example, 30 experience with a requirement of 120
	/// shows "30/120" and fills both the bar and the ring slot to 0.25.
	/// </summary>
	public void UpdateExp(int nowExp, int winglevel )
	{
		if (m_isMax)
		{
			return;
		}

		Wing wing = Wing.Get(winglevel);
		if (wing != null)
		{
			int exp = wing.exp;

			UpdateNowExp(nowExp, exp);

			UpdeteRingExp(nowExp, exp);
		}
	}

	/// <summary>
	/// Shows a signed amount (-15 shows "- 15") and tweens it up by 60 and up to 2.5 times scale
	/// over 0.3 s; when the scale tween ends, the text is cleared.
	/// </summary>
	public void ShowExpChange(int disExp)
	{
		m_expChange.text = string.Format(disExp < 0 ? "- {0}" : "+ {0}", Math.Abs(disExp));

		//position change
		TweenPosition temp = NGUIMonoBehaviour.GetComponent<TweenPosition>(m_expChange);
		temp.ResetToBeginning();
		temp.from = Vector3.zero;
		temp.to = m_expChangeToPos;
		temp.duration = m_pressUseIntervalConst;
		temp.PlayForward();

		//scale change
		TweenScale temp2 = NGUIMonoBehaviour.GetComponent<TweenScale>(m_expChange);
		temp2.ResetToBeginning();
		temp2.from = Vector3.one;
		temp2.to = m_expChangeToScale;
		temp2.duration = m_pressUseIntervalConst;
		temp2.PlayForward();

		temp2.onFinished.Add(new EventDelegate(ShowExpChangeFinish));
	}

	void ShowExpChangeFinish()
	{
		m_expChange.text = string.Empty;
	}

	/// <summary>
	/// The clamp keeps the bar in 0..1, so experience past the requirement shows full.
	/// </summary>
	void UpdateNowExp(int nowExp, int levelExp)
	{
		m_nowDetailedExp.text = string.Format("{0}/{1}", nowExp, levelExp);
		m_nowDetailedExpProgress.fillAmount = Mathf.Clamp((float)nowExp / (float)levelExp, 0, 1);
	}

	void UpdeteRingExp(int nowExp, int levelExp)
	{
		if (m_fillLevelSprite != null)
		{
			m_fillLevelSprite.fillAmount = Mathf.Clamp((float)nowExp / (float)levelExp, 0, 1);
		}
	}

	/// <summary>
	/// Reacts only to FashionFlag changes of the local character.
	/// </summary>
	void OnHideFlagChange(Character character, RolebaseAttribute type, int value, bool relativeValue)
	{
		if (character != null && character.IsLocal() && type == RolebaseAttribute.FashionFlag)
		{
			UpdateHideState();
		}
	}

	/// <summary>
	/// The bit with value 2 set shows the second label; clear, or with no props, shows the first. A
	/// prompt appears only when the visible state flips, which on the first call from InitData
	/// depends on the prefab's starting state.
	/// </summary>
	void UpdateHideState()
	{
		bool hide = true;
		if (LPersistentData.props != null)
		{
			uint nowFlag = (uint)LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.FashionFlag);
			uint temp = nowFlag & 2u;
			if (temp > 0)
			{
				hide = false;
			}
		}

		if (m_hideButtonHide.gameObject.activeSelf != hide)
		{
			string message = TextManager.GetText_S(hide ? TextDef.WingPanel_029 : TextDef.WingPanel_030);
			Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, message, null);
		}

		m_hideButtonHide.gameObject.SetActive(hide);
		m_hideButtonShow.gameObject.SetActive(!hide);
	}

	#endregion

	/// <summary>
	/// Each frame advances the connecting-bar animation, then the hold repeat. With the timer at
	/// 0.5, after 0.2 s it is 0.3 and the fill is (0.5 - 0.3) / 0.5 = 0.4; at or below 0 the bar
	/// snaps full and the timer returns to the sentinel. With no sprite the countdown pauses.
	/// </summary>
	void Update()
	{
		if (m_fillConnectingTimeMark != m_fillConnectingUnAbleTime)
		{
			if (m_fillConnectingTimeMark > 0)
			{
				if (m_connectingSprite != null)
				{
					m_fillConnectingTimeMark -= Time.deltaTime;
					m_connectingSprite.fillAmount = Mathf.Clamp((m_fillConnectingTime - m_fillConnectingTimeMark) / m_fillConnectingTime, 0, 1);
				}
			}
			else
			{
				m_connectingSprite.fillAmount = 1.0f;
				m_fillConnectingTimeMark = m_fillConnectingUnAbleTime;
			}
		}

		UpdatePressUse();
	}

	/// <summary>
	/// Counts down while held; at zero it sends another feed and resets the interval whatever the
	/// result. A failed feed ends the hold.
	/// </summary>
	void UpdatePressUse()
	{
		if (m_isPressToUse && m_selectItemId != 0)
		{
			if (m_pressUseIntervalMark > 0)
			{
				m_pressUseIntervalMark -= Time.deltaTime;
			}
			else
			{
				if (!SelectItemToAddExp(m_selectItemId))
				{
					m_isPressToUse = false;
				}
				m_pressUseIntervalMark = m_pressUseIntervalConst;
			}
		}
	}
}
