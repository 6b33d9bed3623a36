/*
 * Lists the player's pets for a pet treasure-exploration task and lets the player toggle them in
 * or out of that task's pet list. Open stores the task info, Awake wires the confirm and close
 * buttons, and Start builds the rows once. Each toggle edits m_petTaskInfo.m_petList directly, so
 * both confirming and closing keep the choices made so far. Confirm also hands the same
 * PetTaskInfo to an open StartExploreTreasurePanel to refresh it.
 */
using UnityEngine;
using System.Collections.Generic;
using Network.Messages;
using Network;
using Database;
using Common;
using Locale;
using MountAndPet;
public class ChoosePetPanel : UIScene
{
    private GameObject m_btnSure;
    private GameObject m_petGrid;
    private GameObject m_petItemClone;

    /// <summary>
    /// Shared with the caller of Open; selections are written straight into its m_petList.
    /// </summary>
    private PetTaskInfo m_petTaskInfo = null;
    private List<MAPNode> m_petList = new List<MAPNode>();

    private GameObject m_curSelected;
    private int m_petLen = 4;

    public static ChoosePetPanel Open(PetTaskInfo data)
    {
        ChoosePetPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<ChoosePetPanel>();
        if (panel==null)
        {
            panel = Singleton<UIManager>.Instance.OpenScene<ChoosePetPanel>("UI/Panel/PetExploreTreasure/ChoosePetPanel", true, true, true);
        }
        else
        {
            panel.gameObject.SetActive(true);
        }
        // Assigned after OpenScene returns, which is before Start runs and reads it in
        // updatePetPanel.
        panel.m_petTaskInfo = data;
        return panel;
    }

    void Awake()
    {
        Transform offset = transform.FindChild("Offset").transform;
        m_btnSure = offset.Find("ExploreTreasuring/btnSure").gameObject;
        m_petGrid = offset.Find("ExploreTreasuring/List/petGrid").gameObject;
        m_petItemClone = offset.Find("ExploreTreasuring/petItemClone").gameObject;
        // The template row is hidden and only used as a source for Instantiate.
        m_petItemClone.SetActive(false);

        UIEventListener.Get(m_btnSure).onClick = btnSureHandler;
        
        GameObject close = offset.Find("Btns/CloseBtn").gameObject;
        
        UIEventListener.Get(close).onClick = OnClose;
    }

    private void updatePetPanel()
    {
        if (null == m_petTaskInfo)
        {
            return;
        }
        // Refreshes pet battle values before the sort below reads BattleValue.
        Singleton<MAndPManager>.Instance.FlushAllPVEPetBattle();
        m_petList.Clear();
        m_petList.AddRange(Singleton<MAndPManager>.Instance.MAPetList);
        // Sorts by BattleValue, highest first: with x=100 and y=300 the result is 200, which is
        // positive, so y comes first.
        m_petList.Sort(delegate(MAPNode x, MAPNode y)
        {
            return y.BattleValue - x.BattleValue;
        });
        PetExploreTreasure  explorePanel = PetExploreTreasure.m_PetExplorePanel;
        if (null == explorePanel)
        {
            return;
        }

        int count = 0;
        for (int i = 0; i < m_petList.Count; i++)
        {
            MAPNode node = m_petList[i];
            // Only pets that are IsLight, not IsSpecial and not already used by any exploration
            // task get a row.
            if(!node.IsLight)
            {
                continue;
            }
            if(node.IsSpecial)
            {
                continue;
            }

            if (explorePanel.m_allTaskPetId.Contains(node.ID))
            {
                continue;
            }

            GameObject listItem = Object.Instantiate(m_petItemClone) as GameObject;
            listItem.SetActive(true);
            listItem.transform.parent = m_petGrid.transform;
            listItem.name = count.ToString();
            listItem.transform.localScale = Vector3.one;
            // Rows are placed 112 units apart by their visible index, so skipped pets leave no
            // gaps: the third shown row sits at y=224.
            listItem.transform.localPosition = new Vector3(0, count * 112);

            GameObject selectObj = listItem.transform.FindChild("selecetPet").gameObject;
            UILabel petName = listItem.transform.FindChild("Name").GetComponent<UILabel>();

            UILabel FightingCapacity = listItem.transform.FindChild("txtFightingCapacity").GetComponent<UILabel>();

            string str = "";
            str = TextManager.GetText_S(335117) + ":" + "{0}";  //战斗力

            FightingCapacity.text = string.Format(str, node.BattleValue);

            UIResourPath.SetAllIcon(ResourceType.Item, listItem.transform.Find("Icon").GetComponent<UISprite>(), node.Icon.ToString());
            UIResourPath.SetAllSprite(ResourceType.Public, listItem.transform.Find("Quality").GetComponent<UISprite>(), "Gridbak_" + node.Quality.ToString());
            petName.text = node.Name;
            GameObject chooseObj = selectObj.transform.FindChild("Switch").gameObject;
            if (chooseObj != null)
            {
                GameObject selectObj1 = chooseObj.transform.FindChild("selected").gameObject;
                UIEventListener.Get(chooseObj).onClick = OnSelected;
                // The pet travels with the toggle button so OnSelected can recover it.
                chooseObj.GetComponent<UIEventListener>().parameter = node;
                selectObj1.SetActive(false);
            }
            // Restores the checkmark for pets already in the task list.
            UpdateIsChooseOne(chooseObj.transform, node);
            count++;
        }
        (m_petGrid.transform.parent.GetComponent<UIScrollView>()).ResetPosition();
    }

    void OnSelected(GameObject go)
    {
        MAPNode node = go.GetComponent<UIEventListener>().parameter as MAPNode;
        if (node == null)
        {
            return;
        }
        // The task's config row sets the maximum number of pets through its number field.
        PetTreasure confPetTask = PetTreasure.Get((int)(m_petTaskInfo.m_taskID));
        if (confPetTask == null)
        {
            return;
        }

        m_curSelected = go;
        GameObject selected = m_curSelected.transform.Find("selected").gameObject;

        // A visible checkmark means the pet is already chosen, so the click removes it.
        if (selected.activeSelf == true )
        {
            selected.SetActive(false);
            if (m_petTaskInfo.m_petList.Contains(node.ID))
            {
                m_petTaskInfo.m_petList.Remove(node.ID);
            }
        }
        else
        {
            // When adding, a full list ignores the click: with number 3 and 3 pets chosen nothing
            // changes.
            if (m_petTaskInfo.m_petList.Count >= confPetTask.number)
            {
                return;
            }
            // The Contains check keeps an ID from being added twice.
            if (!m_petTaskInfo.m_petList.Contains(node.ID))
            {
                selected.SetActive(true);
                m_petTaskInfo.m_petList.Add(node.ID);
            }
        }
    }

    void UpdateIsChooseOne(Transform node, MAPNode info)
    {
        bool isChoose = false;

        if (m_petTaskInfo.m_petList.Contains(info.ID))
        {
            isChoose = true;
        }

        GameObject selectObj = node.FindChild("selected").gameObject;

        selectObj.SetActive(isChoose);

    }


    void btnSureHandler(GameObject go)
    {
        StartExploreTreasurePanel StartExplorePanel = Singleton<UIManager>.Instance.FindUISceneByType<StartExploreTreasurePanel>();
        if (StartExplorePanel!=null)
        {
            StartExplorePanel.updatePanel(m_petTaskInfo);
        }
        Singleton<Common.UIManager>.Instance.CloseScene(this, true);
    }



    // Use this for initialization
    void Start()
    {
        updatePetPanel();
    }
    private void OnClose(GameObject go)
    {
       Singleton<Common.UIManager>.Instance.CloseScene(this, true);
    }
    protected override void OnPreDestroy()
    {
        m_petList.Clear();
    }

}
