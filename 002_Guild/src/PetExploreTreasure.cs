/*
 * Shows the pet exploration task list and its refresh controls. Each time the panel is enabled it
 * asks the server for task info. The reply reaches UpdatePanel through the static
 * m_PetExplorePanel, which rebuilds one PetTreasureItemBar row per task from the hidden ItemClone
 * template, records usage counters and chooses between the free and paid refresh buttons.
 * Single-task updates go to updateChangeOneItem, which depends on the list UpdatePanel stored. The
 * refresh buttons check counters and the diamond balance, then send U2GS_RefreshPetTask with
 * m_type 0, 1 or 2.
 */
using System.Collections.Generic;
using PelnoTra;
using Locale;
using Network;
using UnityEngine;

public class PetExploreTreasure: UIScene
{
    GameObject m_ExploreTreasureMissPanel;
    GameObject m_ItemClone;
    GameObject m_listGridParent;
    private GameObject m_BtnFreeRef;
    private GameObject m_BtnOnekeyRef;
    private GameObject m_BtnRef;
    UILabel m_surplusNum;
	/// <summary>
	/// These counters are copied from the last task-info message in UpdatePanel; the limits
	/// m_useAllfreeNum and m_accpetedAllNum come from GlobalSetup there, and the two prices are
	/// read in Start.
	/// </summary>
	int m_accpetedTaskNumber = 0;
	int m_usedFreeNumber = 0;
	int m_useAllfreeNum = 0;
	int m_accpetedAllNum = 0;
	int m_qichong_price = 0;
	int m_qichong_hugeprice = 0;
	//all tastPetIdList;
	public List<ushort> m_allTaskPetId = new List<ushort>();
	//store during network 
	Network.Messages.GS2U_PetTaskInfo m_tastInfo;
    /// <summary>
    /// Set in Awake and cleared in OnPreDestroy; the network manager forwards task messages only
    /// while it is non-null.
    /// </summary>
    public static PetExploreTreasure m_PetExplorePanel;
    
    /// <summary>
    /// statci UIScene Open
    /// </summary>
    public static PetExploreTreasure Open()
    {
        // Reuses an existing scene of this type and only reactivates it; otherwise loads the
        // prefab at the given path.
        PetExploreTreasure panel = Singleton<Common.UIManager>.Instance.FindUISceneByType<PetExploreTreasure>();
        if( null == panel )
        {
            panel = Singleton<Common.UIManager>.Instance.OpenScene<PetExploreTreasure>("UI/Panel/PetExploreTreasure/PetExploreTreasure", true, true, true);
        }
        else
        {
            panel.gameObject.SetActive( true );
        }
        
        return panel;
    }

    void Awake()
    {

		// Every control below is looked up by path under Offset and ExploreTreasureMissPanel.
		Transform root = transform.FindChild("Offset");

        m_ExploreTreasureMissPanel = root.FindChild("ExploreTreasureMissPanel").gameObject;
        m_ExploreTreasureMissPanel.SetActive(true);

		// Kept hidden because UpdatePanel copies it for each row and activates only the copy.
		m_ItemClone = m_ExploreTreasureMissPanel.transform.FindChild("ItemClone").gameObject;
        m_ItemClone.SetActive(false);
        
		m_listGridParent = m_ExploreTreasureMissPanel.transform.FindChild("List/Grid").gameObject;

		m_surplusNum = m_ExploreTreasureMissPanel.transform.FindChild("txtNum").GetComponent<UILabel>();

        //免费刷新按键
        m_BtnFreeRef = m_ExploreTreasureMissPanel.transform.FindChild("BtnFreeRef").gameObject;
        UIEventListener.Get(m_BtnFreeRef).onClick = BtnFreeRefHandler;
        //刷新按键
        m_BtnRef = m_ExploreTreasureMissPanel.transform.FindChild("BtnRef").gameObject;
        // The paid refresh button starts hidden; UpdatePanel decides which refresh button is
        // shown.
        m_BtnRef.SetActive(false);
        UIEventListener.Get(m_BtnRef).onClick = BtnRefHandler;
        //一键接取按键
        m_BtnOnekeyRef = m_ExploreTreasureMissPanel.transform.FindChild("BtnOnekeyRef").gameObject;
        UIEventListener.Get(m_BtnOnekeyRef).onClick = BtnOnekeyRefHandler;

        m_PetExplorePanel = this;
    }

    void OnEnable()
    {
        // Requests task info on every enable, so reopening a reused panel also refreshes the list.
        initMeassage();
    }


    void initMeassage()
    {
        Network.Messages.U2GS_RequestPetTaskInfo msg = new Network.Messages.U2GS_RequestPetTaskInfo();
        Network.Networker.Instance.SendMessage(msg);
    }

    void Start()
    {
       // A missing setup entry leaves the price at 0, so the diamond checks in the handlers cannot
       // block on price unless the balance is negative.
       Database.GlobalSetup freeref = Database.GlobalSetup.Get("qichong_price");
        if (freeref != null)
        {
            m_qichong_price = freeref.setpara.Get<int>(0);
        }
        freeref = Database.GlobalSetup.Get("qichong_hugeprice");
        if (freeref != null)
        {
            m_qichong_hugeprice = freeref.setpara.Get<int>(0);
        }   
        
    }
    //使用钻石刷新
    void BtnRefHandler(GameObject go)
    {
		// Blocks only when free refreshes are used up and diamonds fall short. For example, 3 of 3
		// used and 5 diamonds against a price of 10 shows the prompt and returns.
		if (m_usedFreeNumber >= m_useAllfreeNum && PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Diamond) < m_qichong_price)
        {

            SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.NotEnough_dimond), null, null, 0, MsgPriority.Low, true);
            return;
        }
	
        ButtonInformation confirmBtn = new ButtonInformation();
        confirmBtn.buttonName = TextManager.Instance.GetTextConfirm();
        // The request is sent only if the player confirms; cancel has no action.
        confirmBtn.buttonFunc = () =>
        {
            Network.Messages.U2GS_RefreshPetTask msg2 = new Network.Messages.U2GS_RefreshPetTask();
            msg2.m_type = 1;
            Network.Networker.Instance.SendMessage(msg2);
        };

        ButtonInformation cancelBtn = new ButtonInformation();
        cancelBtn.buttonName = TextManager.Instance.GetTextCancel();
        cancelBtn.buttonFunc = null;



		// The prompt text receives the single-refresh price.
		string message = string.Format(TextManager.GetText_S(TextDef.qichong_prompt),m_qichong_price);

        SinglePanelMgr.Instance.MessagePanel(MsgType.SystemMsg, message,
                                                                confirmBtn, cancelBtn,
                                                                0, MsgPriority.Low, true);
    }

    /// <summary>
    /// free refresh
    /// </summary>
    /// <param name="go"></param>
    void BtnFreeRefHandler(GameObject go)
    {

        Network.Messages.U2GS_RefreshPetTask msg = new Network.Messages.U2GS_RefreshPetTask();


		// Same guard as the paid refresh; if it passes, the request goes out at once without a
		// confirm dialog.
		if (m_usedFreeNumber >= m_useAllfreeNum && PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Diamond) < m_qichong_price)
        {
	
            SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.NotEnough_dimond), null, null, 0, MsgPriority.Low, true);
            return;
        }
     
       
        msg.m_type = 0;


        Network.Networker.Instance.SendMessage(msg);
    }

    void BtnOnekeyRefHandler(GameObject go)
    {
		// Compares accepted tasks against the daily limit and the balance against the larger
		// price; both must fail to block.
		if (m_accpetedTaskNumber >= m_accpetedAllNum && PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Diamond) < m_qichong_hugeprice)
        {

            SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.NotEnough_dimond), null, null, 0, MsgPriority.Low, true);
            return;
        }

        ButtonInformation confirmBtn = new ButtonInformation();
        confirmBtn.buttonName = TextManager.Instance.GetTextConfirm();
        confirmBtn.buttonFunc = () =>
        {
            Network.Messages.U2GS_RefreshPetTask msg2 = new Network.Messages.U2GS_RefreshPetTask();
            msg2.m_type = 2;

            Network.Networker.Instance.SendMessage(msg2);
        };

        ButtonInformation cancelBtn = new ButtonInformation();
        cancelBtn.buttonName = TextManager.Instance.GetTextCancel();
        cancelBtn.buttonFunc = null;

		// Same confirm pattern as BtnRefHandler, but the prompt shows the larger price and the
		// request uses type 2.
		string message = string.Format(TextManager.GetText_S(TextDef.qichong_prompt), m_qichong_hugeprice);

        SinglePanelMgr.Instance.MessagePanel(MsgType.SystemMsg, message,
                                                                confirmBtn, cancelBtn,
                                                                0, MsgPriority.Low, true);
    }
   

	/// <summary>
	/// 更新单个任务信息
	/// </summary>
	/// <param name="info">执行任务返回的信息</param>
	public void updateChangeOneItem(Network.Messages.PetTaskInfo info)
	{
		// Depends on m_tastInfo stored by UpdatePanel. Finds the entry with the same task ID and
		// replaces it, then searches the grid for the row showing that task.
		for (int i = 0; i < m_tastInfo.m_taskList.Count; i++) 
		{
			//找出更新的任务在主信息中的对应位置
			if (m_tastInfo.m_taskList[i].m_taskID == info.m_taskID)
			{
				m_tastInfo.m_taskList[i] = info;
				//找出列表上对应的显示item
				for (int j = 0; j < m_listGridParent.transform.childCount; j ++)
				{
					GameObject grid = m_listGridParent.transform.GetChild(j).gameObject;
					PetTreasureItemBar taskBar = grid.GetComponent<PetTreasureItemBar>();
					if (grid != null && taskBar.m_data.m_taskID == info.m_taskID)
					{
						// Pet IDs of the new entry are appended to m_allTaskPetId.
						if (m_tastInfo.m_taskList[i].m_petList != null)
						{
							m_allTaskPetId.AddRange(m_tastInfo.m_taskList[i].m_petList);
						}

						// Calling SetData then Init redraws the row at once instead of waiting for
						// the row's next Update.
						taskBar.SetData(info);
						taskBar.Init ();
						break;
					}
				}
				// Stops after the first matching task ID.
				break;
			}
		}
	}

    /// <summary>
    /// 更新界面信息
    /// </summary>
    /// <param name="msg"></param>
    public void UpdatePanel(Network.Messages.GS2U_PetTaskInfo msg)
    {
        // A null message or null list leaves the panel unchanged.
        if (null == msg || null == msg.m_taskList)
            return;
		// The message is kept so updateChangeOneItem can patch single entries later. The pet ID
		// list and old rows are cleared next; Destroy is deferred to frame end, so childCount does
		// not shrink while that loop runs.
		m_tastInfo = msg;
        //清空已派出精灵列表
		m_allTaskPetId.Clear();
		//清空原来列表
		for (int child = 0; child < m_listGridParent.transform.childCount; child++)
			GameObject.Destroy(m_listGridParent.transform.GetChild(child).gameObject);

		//按照状态倒序排序
		msg.m_taskList.Sort((Network.Messages.PetTaskInfo a, Network.Messages.PetTaskInfo b) =>
		{
			// Sorts by descending state, so states 0, 1 and 2 list as 2, 1, 0: rows showing the
			// complete button come first, then timers, then unstarted tasks (see
			// PetTreasureItemBar.Init).
			return b.m_state.CompareTo(a.m_state);
		});

        // If the list is empty the body never runs, so counters, labels and button visibility keep
        // their previous values.
        for (int i = 0; i < msg.m_taskList.Count; i++)
        {
			if (msg.m_taskList[i].m_petList != null)
			{
				m_allTaskPetId.AddRange(msg.m_taskList[i].m_petList);
			}

			// Each row is a copy of ItemClone under the grid; a PetTreasureItemBar is added if the
			// copy lacks one.
			GameObject go = NGUITools.AddChild (m_listGridParent, m_ItemClone);
			if (go != null)
			{
				go.SetActive(true);
				PetTreasureItemBar taskBar = go.GetComponent<PetTreasureItemBar>();
				if( null == taskBar )
					taskBar = go.AddComponent<PetTreasureItemBar>();
				
				// Only data is set here; the row's Init runs from its own Update.
				taskBar.SetData( msg.m_taskList[i] );

				// Counters and limit labels are rewritten on every iteration with the same message
				// values.
				m_usedFreeNumber = msg.m_usedFreeNumber;
				m_accpetedTaskNumber = msg.m_accpetedTaskNumber;

				Database.GlobalSetup freeref = Database.GlobalSetup.Get("qichong_freenumber");
				if (freeref != null)
				{
					string format = "({0}/{1})";
					m_useAllfreeNum = freeref.setpara.Get<int>(0);
					
					// The free label reads, for example, (1/3) when one of three free refreshes is
					// used.
					m_BtnFreeRef.transform.FindChild("num").GetComponent<UILabel>().text = string.Format(format,msg.m_usedFreeNumber, m_useAllfreeNum);
				}

				Database.GlobalSetup taking = Database.GlobalSetup.Get("qichong_dailynumber");
				if (taking != null)
				{
					string format = "{0}/{1}";
					m_accpetedAllNum = taking.setpara.Get<int>(0);
					
					// Shows accepted tasks against the daily limit, for example 2/5.
					m_surplusNum.text = string.Format(format,m_accpetedTaskNumber, m_accpetedAllNum);
				}
			}

			// Once free uses run out, the paid button replaces the free one: 3 used of 3 shows
			// BtnRef.
			if (m_usedFreeNumber >= m_useAllfreeNum)
			{
				m_BtnRef.SetActive(true);
				m_BtnFreeRef.SetActive(false);
			}
			else
			{
				m_BtnRef.SetActive(false);
				m_BtnFreeRef.SetActive(true);
			}
			
			// Asks the grid to lay out the new rows and moves the scroll view back to its start.
			m_listGridParent.GetComponent<UIGrid>().repositionNow = true;
			m_listGridParent.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        }
    }

    /// <summary>
    /// Destroys every row under the grid, the same clearing step UpdatePanel uses.
    /// </summary>
    void updateMainPanel()
    {
        //清空原来列表
        for (int child = 0; child < m_listGridParent.transform.childCount; child++)
            GameObject.Destroy(m_listGridParent.transform.GetChild(child).gameObject);

    }

    protected override void OnPreDestroy()
    {
        //清空原来列表
        for (int child = 0; child < m_listGridParent.transform.childCount; child++)
            GameObject.Destroy(m_listGridParent.transform.GetChild(child).gameObject);
		m_allTaskPetId.Clear ();
        
        // Clearing the static reference makes the manager drop further task messages.
        m_PetExplorePanel = null;
     
    }
}
