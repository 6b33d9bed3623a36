/*
 * Sets up a pet exploration task: it shows one pet slot and one monster slot for each pet the task
 * allows, lets the player fill the team by hand or at random, shows the task's rewards, and sends
 * the assignment to the server. Open stores the PetTaskInfo, Awake wires the UI, and Start builds
 * the list of eligible pets and draws the panel. The task's m_petList is the shared selection. The
 * random fill writes to it, initPanel and DisplayMyTeam read it, and AssignPetToTask sends it,
 * with the double-reward flag, in a U2GS_AssignPetToTask message.
 */
using Common;
using Database;
using Locale;
using MountAndPet;
using Network;
using Network.Messages;
using UnityEngine;
using System;
using System.Collections.Generic;

public class StartExploreTreasurePanel : UIScene
{
    Dictionary<int, float> m_PetPos = new Dictionary<int, float>();

    GameObject m_petGrid;
    GameObject m_monsterGrid;

    GameObject m_ItemClone;

    GameObject m_btnStartExplore;
    GameObject m_btnOneKeyArray;

    GameObject m_doubleRewardCheckBtn;

    UILabel m_myTeamBattleValue;

    bool m_isdoubleReward;

    /// <summary>
    /// Pets the random fill can pick from. initMyPetList fills it with lit, non-special pets that
    /// are not already on a task.
    /// </summary>
    List<MAPNode> m_petList = new List<MAPNode>();

    PetTaskInfo m_petTaskInfo;

    UILabel m_getRewardLabel;
    //双倍奖励的花费
    UILabel m_txtDoublePrice;
    /// <summary>
    /// Diamond cost of double reward, read in initPanel from the "qichong_doublereward" setup
    /// entry. It stays 0 if that entry is missing.
    /// </summary>
    int m_doublePrice = 0;
    /// <summary>
    /// Format template taken from the reward label's text in Awake. initPanel fills it with the
    /// success probability and a "name*count" string for the first bonus item.
    /// </summary>
    string m_getRewardString = string.Empty;

    /// <summary>
    /// Reuses an open instance or loads the prefab, then sets the task data. Unity runs Start only
    /// once per component, so a reactivated panel is not redrawn here; updatePanel redraws it.
    /// </summary>
    public static StartExploreTreasurePanel Open(PetTaskInfo data)
    {
        StartExploreTreasurePanel panel = UIManager.Instance.FindUISceneByType<StartExploreTreasurePanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<StartExploreTreasurePanel>("UI/Panel/PetExploreTreasure/StartExploreTreasurePanel", true, true, true);
        }
        else
        {
            panel.gameObject.SetActive(true);
        }

        panel.m_petTaskInfo = data;

        return panel;
    }

    void Awake()
    {
        Transform _tran = transform.FindChild("Offset").transform;

        m_petGrid = _tran.FindChild("ExploreTreasuring/List/MyTeam/petGrid").gameObject;

        m_monsterGrid = _tran.FindChild("ExploreTreasuring/List/OtherTeam/monsterGrid").gameObject;

        m_ItemClone = _tran.FindChild("ExploreTreasuring/ItemClone").gameObject;

        m_myTeamBattleValue = _tran.Find("ExploreTreasuring/List/MyTeam/BattleValue").GetComponent<UILabel>();

        m_PetPos.Add(1, 00f);
        m_PetPos.Add(2, 27f);
        m_PetPos.Add(3, 85f);
        m_PetPos.Add(4, 126f);

        // Uses the same index in both grids, so the monster grid needs at least as many children
        // as the pet grid. Every slot starts hidden; initPanel shows the first petInfo.number of
        // them.
        for (int i = 0; i < m_petGrid.transform.childCount; i++)
        {
            GameObject itemMyTeamGo = m_petGrid.transform.GetChild(i).gameObject;

            m_monsterGrid.transform.GetChild(i).gameObject.SetActive(false);

            itemMyTeamGo.SetActive(false);

            UIEventListener.Get(itemMyTeamGo).onClick = bntOpenChoosePetPanelHandler;
        }

        m_btnOneKeyArray = _tran.FindChild("ExploreTreasuring/btnOneKeyArray").gameObject;

        m_btnStartExplore = _tran.FindChild("ExploreTreasuring/btnStartExplore").gameObject;

        m_getRewardLabel = _tran.FindChild("ExploreTreasuring/rewardItem/getRewardLabel").GetComponent<UILabel>();

        m_getRewardString = m_getRewardLabel.text;

        m_txtDoublePrice = _tran.FindChild("ExploreTreasuring/rewardItem/howMuchMoneyLabel/txtDoublePrice").GetComponent<UILabel>();  

        m_doubleRewardCheckBtn = _tran.FindChild("ExploreTreasuring/rewardItem/doubleReward").gameObject;

        GameObject switchObj = m_doubleRewardCheckBtn.transform.FindChild("Switch").gameObject;

        if (null != switchObj)
        {
            // Forces the toggle off so it matches m_isdoubleReward, which starts false.
            UIToggle toggle = switchObj.GetComponent<UIToggle>();
            toggle.value = false;
        }

        if (null != m_doubleRewardCheckBtn)
        {
            // Runs after each click on the switch and copies the toggle's new state into
            // m_isdoubleReward.
            AccessCheckBoxClickFunc(m_doubleRewardCheckBtn, (GameObject _go) =>
            {
                int state = GetCheckBoxState(m_doubleRewardCheckBtn);
                m_isdoubleReward = (state == 1);
            });
        }

        UIEventListener.Get(m_btnOneKeyArray).onClick = btnOneKeyArrayHandler;

        UIEventListener.Get(m_btnStartExplore).onClick = btnStartExploreHandler;

        UIEventListener.Get(_tran.Find("Btns/CloseBtn").gameObject).onClick = OnClose;
    }

    /// <summary>
    /// Candidates are built before drawing, and only once for this component.
    /// </summary>
    void Start()
    {
        initMyPetList();
        initPanel();
    }

    void initMyPetList()
    {
        m_petList.Clear();

        // Without the explore panel the candidate list stays empty, so the random fill shows the
        // no-recruit prompt.
        if (PetExploreTreasure.m_PetExplorePanel == null)
        {
            return;
        }

        for (int i = 0; i < MAndPManager.Instance.MAPetList.Count; i++)
        {
            MAPNode petNode = MAndPManager.Instance.MAPetList[i];
            if (!petNode.IsLight)
            {
                continue;
            }

            if (petNode.IsSpecial)
            {
                continue;
            } 

            if (PetExploreTreasure.m_PetExplorePanel.m_allTaskPetId.Contains(petNode.ID))
            {
                continue;
            }

            m_petList.Add(petNode);
        }       

    }

    void bntOpenChoosePetPanelHandler(GameObject go)
    {
        // Any positive task state means the team is locked, so slot clicks are ignored.
        if (m_petTaskInfo.m_state > 0)
        {
            return;
        }

        ChoosePetPanel.Open(m_petTaskInfo);
    }

    void btnOneKeyArrayHandler(GameObject go)
    {
        if (m_petTaskInfo.m_state > 0)
        {
            return;
        }

        // The old selection is cleared before the task is looked up. If the lookup fails, the
        // selection is left empty and the panel is not redrawn.
        m_petTaskInfo.m_petList.Clear();

        PetTreasure petInfo = PetTreasure.Get((int)m_petTaskInfo.m_taskID);

        if (petInfo == null)
        {
            return;
        }

        if (m_petList.Count <= 0)
        {
            SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.TID_Pet_Explore_NoRecruit), null, null, 0, MsgPriority.Low, true);
            return;
        }

        // Draws random candidates and retries on a repeat, so no pet is picked twice. The team
        // size is the smaller of petInfo.number and the candidate count. For example, a task
        // taking 3 pets with 2 candidates gets both candidates.
        int i = 0;
        while (i < petInfo.number && i < m_petList.Count)
        {
            int tempIndex = UnityEngine.Random.Range(0, m_petList.Count);

            if (!m_petTaskInfo.m_petList.Contains(m_petList[tempIndex].ID))
            {
                m_petTaskInfo.m_petList.Add(m_petList[tempIndex].ID);
                ++i;
            }
        }

        initPanel();
    }

    void btnStartExploreHandler(GameObject go)
    {
        // Starting needs at least one pet on the team.
        if (null == m_petTaskInfo.m_petList || m_petTaskInfo.m_petList.Count <= 0)
        {
            SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.TID_Pet_Explore_NoRecruit), null, null, 0, MsgPriority.Low, true);
            return;
        }

        // With double reward on, a confirm dialog shows the price. Only OK checks the diamonds
        // against m_doublePrice and then sends; Cancel has no delegate.
        if (m_isdoubleReward)
        {
            UIEventListener.VoidDelegate onClickOK;
            onClickOK = (GameObject o) =>
            {
                if (PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Diamond) < m_doublePrice)
                {
                    SinglePanelMgr.Instance.MessagePanel(MsgType.SystemPrompt, TextManager.GetText_S(TextDef.TID_function_uncomplished_diamond), null, null, 0, MsgPriority.Low, true);
                    return;
                }
                AssignPetToTask();
            };

            ButtonInformation buttonInfoOk = new ButtonInformation();
            ButtonInformation buttonInfoCancel = new ButtonInformation();

            buttonInfoOk.buttonName = TextManager.Instance.GetTextConfirm();
            buttonInfoCancel.buttonName = TextManager.Instance.GetTextCancel();

            buttonInfoOk.buttonDelegate = onClickOK;

            string str = string.Format(TextManager.GetText_S(TextDef.TID_PetExplore_DoubleRewardConsume_CloseCleanUp), m_doublePrice.ToString());

            SinglePanelMgr.Instance.MessagePanel(MsgType.SystemMsg, str, buttonInfoOk, buttonInfoCancel, 0, MsgPriority.Low, true);
        }
        else
        {
            AssignPetToTask();
        }
    }

    /// <summary>
    /// Sends the task ID, the task's own pet list and the double flag, then closes the panel right
    /// away.
    /// </summary>
    void AssignPetToTask()
    {
        U2GS_AssignPetToTask assignPetToTask = new U2GS_AssignPetToTask();

        assignPetToTask.m_taskID = m_petTaskInfo.m_taskID;
        assignPetToTask.m_petList = m_petTaskInfo.m_petList;

        assignPetToTask.m_isDouble = m_isdoubleReward;

        Networker.Instance.SendMessage(assignPetToTask);

        UIManager.Instance.CloseScene(this, true);

    }

    /// <summary>
    /// Replaces the task data, hides all slots and redraws, so a caller can refresh a panel that is
    /// already open.
    /// </summary>
    public void updatePanel(PetTaskInfo data)
    {
        m_petTaskInfo = data;

        for (int i = 0; i < m_petGrid.transform.childCount; i++)
        {
            GameObject tempGo = m_petGrid.transform.GetChild(i).gameObject;

            m_monsterGrid.transform.GetChild(i).gameObject.SetActive(false);

            tempGo.SetActive(false);
        }

        initPanel();
    }

    void initPanel()
    {
        // Refreshes the double-reward price on every draw.
        GlobalSetup glodbalData = GlobalSetup.Get("qichong_doublereward");
        if (glodbalData != null)
        {
            m_doublePrice = glodbalData.setpara.Get<int>(0);
            m_txtDoublePrice.text = m_doublePrice.ToString();
        }

        if (m_petTaskInfo != null)
        {
            PetTreasure petInfo = PetTreasure.Get((int)m_petTaskInfo.m_taskID);

            if (petInfo != null)
            {
                // Shows as many slot pairs as the task allows, capped by the grid size.
                for (int i = 0; i < m_petGrid.transform.childCount && i < petInfo.number; i++)
                {
                    GameObject tempGo = m_petGrid.transform.GetChild(i).gameObject;

                    tempGo.SetActive(true);

                    tempGo = m_monsterGrid.transform.GetChild(i).gameObject;

                    tempGo.SetActive(true);
                }

                SetFixedReward(petInfo);

                //奖励
                Database.Item itemInfo = petInfo.bonus != null && petInfo.bonus.Length > 0 ? Database.Item.Get(petInfo.bonus[0].itemId) : null;

                // Battle value and probability stay 0 when no pets are assigned or no band
                // matches.
                int battleValue = 0;

                double probability = 0.0;

                if (itemInfo != null)
                {
                    if (m_petTaskInfo.m_petList != null && m_petTaskInfo.m_petList.Count > 0)
                    {
                        for (int i = 0; i < m_petTaskInfo.m_petList.Count; i++)
                        {
                            MAPNode petNode = MAndPManager.Instance.GetInfoByID(m_petTaskInfo.m_petList[i]);

                            if (petNode != null)
                            {
                                battleValue += petNode.BattleValue;
                            }

                        }

                        // Bands include both ends and the first match wins. For example, a team
                        // worth 1500 with bands 0–999 and 1000–1999 takes the second band's
                        // probability.
                        for (int i = 0; i < petInfo.bability.Length; i++)
                        {
                            if (battleValue >= petInfo.bability[i].battle_from && battleValue <= petInfo.bability[i].battle_to)
                            {
                                probability = petInfo.bability[i].probability;
                                break;
                            }
                        }
                    }

                    m_getRewardLabel.text = string.Format(m_getRewardString, probability, itemInfo.name + "*" + petInfo.bonus[0].itemNum);

                }

            }

            // Runs even when the task has no PetTreasure entry, so the team still shows.
            DisplayMyTeam();
        }
    }

    void DisplayMyTeam()
    {
        // A null list leaves the slots as Awake or updatePanel left them.
        if (m_petTaskInfo.m_petList == null)
        {
            return;
        }

        // Called before any pet's BattleValue is read below.
        MAndPManager.Instance.FlushAllPVEPetBattle();

        int battleValue = 0;

        Transform tempTran;

        UISprite myTeamIconSprite;

        UISprite myTeamQualitySprite;

        UISprite myTeamAddSprite;

        // First resets every slot to empty, clearing the icon and quality sprites and showing the
        // "Add" marker. The second loop then fills the slots that have a pet.
        for (int i = 0; i < m_petGrid.transform.childCount; i++)
        {
            tempTran = m_petGrid.transform.GetChild(i);

            myTeamIconSprite = tempTran.FindChild("Icon").GetComponent<UISprite>();

            myTeamIconSprite.atlas = null;
            myTeamIconSprite.spriteName = string.Empty;

            myTeamQualitySprite = tempTran.FindChild("Quality").GetComponent<UISprite>();

            myTeamQualitySprite.atlas = null;
            myTeamQualitySprite.spriteName = string.Empty;

            myTeamAddSprite = tempTran.Find("Add").GetComponent<UISprite>();

            myTeamAddSprite.gameObject.SetActive(true);
        }

        for (int i = 0; i < m_petTaskInfo.m_petList.Count && i < m_petGrid.transform.childCount; i++)
        {
            MAPNode myTeamNode = MAndPManager.Instance.GetInfoByID(m_petTaskInfo.m_petList[i]);

            if (myTeamNode != null)
            {
                battleValue += myTeamNode.BattleValue;
            }
            else
            {
                // An ID with no pet info stops the method here. Later slots stay empty and the
                // battle-value label is not updated.
                return;
            }

            tempTran = m_petGrid.transform.GetChild(i);

            myTeamIconSprite = tempTran.FindChild("Icon").GetComponent<UISprite>();

            if (myTeamNode != null)
            {
                UIResourPath.SetAllIcon(ResourceType.Item, myTeamIconSprite, myTeamNode.Icon.ToString());
            }

            myTeamQualitySprite = tempTran.FindChild("Quality").GetComponent<UISprite>();

            myTeamQualitySprite.gameObject.SetActive(myTeamNode != null);

            if (myTeamNode != null)
            {
                UIResourPath.SetAllSprite(ResourceType.Public, myTeamQualitySprite, "Gridbak_" + myTeamNode.Quality.ToString());
            }

            myTeamAddSprite = tempTran.Find("Add").GetComponent<UISprite>();

            myTeamAddSprite.gameObject.SetActive(myTeamNode == null);
        }

        // Shows the summed battle value of the pets drawn.
        m_myTeamBattleValue.text = TextManager.GetText_S(TextDef.TID_combatEffectiveness) + ": " + battleValue;
    }

    /// <summary>
    /// Fixed reward i is placed under the child named "item_" + i of m_ItemClone.
    /// </summary>
    void SetFixedReward(PetTreasure pt)
    {
        for (int i = 0; i < pt.fixed_0.Length; i++)
        {
            GameObject ItemParent = m_ItemClone.transform.FindChild("item_" + i).gameObject;

            if (ItemParent != null)
            {
                SetbonusReward(pt.fixed_0[i].itemId, pt.fixed_0[i].itemNum, ItemParent);
            }
        }
    }

    void SetbonusReward(int itemId, int num, GameObject itemParent)
    {
        Database.Item tempData = null;

        GoodGrid good = null;

        bool isEquip = false;

        // IDs of 30000 or more are treated as equipment and no grid is made for them, so that
        // reward shows nothing.
        if (itemId < 30000)
        {
            tempData = Database.Item.Get(itemId);
        }
        else
        {
            isEquip = true;
        }

        if (!isEquip && tempData != null)
        {
            good = GoodGrid.Create(tempData, num);
        }

        if (good == null)
        {
            return;
        }

        good.gameObject.name = itemId.ToString();
        good.gameObject.SetActive(true);

        // Fixed depths stack the item's parts: background and quality at 27, icon at 28, bind mark
        // at 29, count label at 35.
        good.transform.Find("Icon").GetComponent<UISprite>().depth = 28;

        good.transform.Find("QualityBG").GetComponent<UISprite>().depth = 27;

        good.sprBind.depth = 29;

        Transform bg = good.transform.Find("BG");

        bg.GetComponent<UISprite>().depth = 27;

        good.lbNum.depth = 35;

        Transform _tran = good.transform;

        // Parented under the slot with its local transform reset, so it sits at the slot's origin
        // at the slot's scale.
        _tran.parent = itemParent.transform;

        _tran.localPosition = Vector3.zero;
        _tran.localRotation = Quaternion.identity;
        _tran.localScale = Vector3.one;

        // Takes the slot's layer so the same camera draws it.
        good.gameObject.layer = itemParent.layer;
    }

    /// <summary>
    /// Replaces any click handler already on the "Switch" child with func. A null func leaves no
    /// handler.
    /// </summary>
    void AccessCheckBoxClickFunc(GameObject go, UIEventListener.VoidDelegate func)
    {
        if (go != null)
        {
            GameObject switchGO = go.transform.FindChild("Switch").gameObject;

            if (switchGO != null)
            {
                UIEventListener.Get(switchGO).onClick = null;

                if (func != null)
                {
                    UIEventListener.Get(switchGO).onClick += func;
                }
            }
        }
    }

    /// <summary>
    /// Returns 1 when the toggle is on and 0 when it is off. If the switch or toggle is missing it
    /// also returns 1, which reads as on.
    /// </summary>
    int GetCheckBoxState(GameObject go)
    {
        if (go != null)
        {

            GameObject switchGO = go.transform.FindChild("Switch").gameObject;

            if (switchGO != null)
            {
                UIToggle toggle = switchGO.GetComponent<UIToggle>();

                if (toggle != null)
                {
                    if (toggle.value == true)
                    {
                        return 1;
                    }
                    else if (toggle.value == false)
                    {
                        return 0;
                    }
                }
            }
        }
        return 1;
    }

    /// <summary>
    /// 关闭事件
    /// </summary>
    void OnClose(GameObject go)
    {
        UIManager.Instance.CloseScene(this, true);
    }

    protected override void OnPreDestroy()
    {
        // Clears the candidate list when the panel is destroyed.
        m_petList.Clear();
    }

}
