/*
 * Shows pet skills from the PetSkill table one category at a time, marking the ones the given pet
 * has active. Open finds an already open instance or opens the prefab, then stores the pet's skill
 * list on it. Awake wires the close button and three category tabs, and Start plus each tab click
 * rebuild the grid. A rebuild sorts skills by quality from high to low, reuses existing grid
 * children in order, clones the Anchor/Skill template for extra entries and hides leftovers.
 */
using System;
using System.Collections.Generic;
using Database;
using Common;
using Network;
using Locale;
using UnityEngine;

public class PetSkillPool : UIScene
{
    /// <summary>
    /// Category shown: 1 for the Atk tab, 2 for Def, 3 for Other, compared against
    /// PetSkill.Skilltype.
    /// </summary>
    private int m_CurSelSkill = 1;

    //Open
    public static PetSkillPool Open(List<Network.Messages.PetSkillBaseInfo> data)
    {
        PetSkillPool petSkillPool = Singleton<UIManager>.Instance.FindUISceneByType<PetSkillPool>();
        if (petSkillPool == null)
        {
            petSkillPool = Singleton<UIManager>.Instance.OpenScene<PetSkillPool>("UI/Panel/MountAndPet/PetSkillPool");
        }
        else
        {
            petSkillPool.gameObject.SetActive(true);
        }
        // The list is stored after the scene is found or opened; CheckSkillActiv reads it whenever
        // the grid is built.
        petSkillPool.m_skills = data;
        return petSkillPool;
    }
    private List<Network.Messages.PetSkillBaseInfo> m_skills { get; set; }

    void Awake () 
    {
        UIEventListener.Get(transform.FindChild("Anchor/Close").gameObject).onClick += OnClose;
        Transform optionTrans = transform.FindChild("Anchor/Option");
        GameObject tmpGO = null;
        // Wires the first three children of Anchor/Option; ChangSleSkillQuality tells them apart
        // by name.
        for (int i = 0; i < 3; ++i)
        {
            tmpGO = optionTrans.GetChild(i).gameObject;
            if (tmpGO != null)
            {
                UIEventListener.Get(tmpGO).onClick += ChangSleSkillQuality;
            }
        }
	}

    void ChangSleSkillQuality(GameObject go)
    {
        if (go.name.Equals("Atk"))
        {
            m_CurSelSkill = 1;
        }
        else if (go.name.Equals("Def"))
        {
            m_CurSelSkill = 2;
        }
        else if (go.name.Equals("Other"))
        {
            m_CurSelSkill = 3;
        }
        // A name other than Atk, Def or Other keeps the current category but still redraws.
        UpdateAllSkill();
    }
	
	public void Start ()
    {
        base.Start();

        UpdateAllSkill();
	}

    private int SortByQuality(int a, int b)
    {
        PetSkill petSkillA = PetSkill.Get(a);
        PetSkill petSkillB = PetSkill.Get(b);
        if (petSkillA == null || petSkillB == null)
        {
            // If either record can't be found, the ids are compared instead: 0 when a <= b,
            // otherwise 1.
            return a <= b ? 0 : 1;;
        }
        // Higher quality sorts first, so quality 3 against 1 returns -1 and goes ahead.
        if (petSkillA.Quality < petSkillB.Quality) return 1;
        else if (petSkillA.Quality > petSkillB.Quality) return -1;
        else return 0;
    }

    private void UpdateAllSkill()
    {
        Transform pool = transform.FindChild("Anchor/SkillList");
        
        if (pool != null)
        {
            UIScrollView scrollView = pool.GetComponent<UIScrollView>();
            // Scrolls back to the start before the entries change.
            scrollView.SetDragAmount(0, 0, false);
        }



        Transform grid = pool.FindChild("Grid");
        UIGrid gridScript = null;
 
        Transform copySkillInfo = null;
        GameObject copySkillObj = null;
        if (grid != null)
        {
            gridScript = grid.GetComponent<UIGrid>();

            // Template that gets cloned when the grid has fewer children than skills to show.
            copySkillInfo = transform.FindChild("Anchor/Skill");
            if (copySkillInfo != null)
                copySkillObj = copySkillInfo.gameObject;
        }


        if (gridScript == null)
            return;
        //获得满足需求的技能
         List<int> ret = Database.PetSkill.GetKeys(true, new Comparison<int>(SortByQuality));
        
         PetSkill cursk = null;
         GameObject skillObj = null;
         //显示所有技能
         int curShowIdex = 0;
         foreach (int id in  ret)
         {
             cursk = Database.PetSkill.Get(id);
             // Only skills of the current category are shown, and others take no slot.
             if (cursk.Skilltype != m_CurSelSkill)
                 continue;
             // Existing children are reused by position; NGUITools.AddChild clones the template
             // only past the current count.
             if (curShowIdex < grid.childCount)
                 skillObj = grid.GetChild(curShowIdex).gameObject;
             else
                 skillObj = NGUITools.AddChild(grid.gameObject, copySkillObj);

             skillObj.SetActive(true);
              SetCurSkill(skillObj.transform,cursk);
             curShowIdex++;
         }

         int total = grid.childCount;
         if (curShowIdex < total)
         {
             // Hides the leftover children from a longer earlier list instead of destroying them.
             for (int i = curShowIdex; i < total; i++)
                 grid.GetChild(i).gameObject.SetActive(false);
         }
         
         gridScript.Reposition();
    }

    /// <summary>
    /// For each owned skill of type 1, walks forward from its id while the PetSkill record has
    /// Skilltype -1, then reports a match if the id it stops on equals skillID. Example: owned 501
    /// with Skilltype -1 followed by 502 with Skilltype 1 marks 502 active. A null list or skillID
    /// 0 gives false.
    /// </summary>
    bool CheckSkillActiv(int skillID)
    {
        if (m_skills == null || skillID == 0)
        {
            return false;
        }
        int count = m_skills.Count;
        PetSkill cursk = null;
        for (int i = 0; i < count; i++)
        {
            // 只匹配主动技能
            if (m_skills[i].m_petSkillType != 1)
            {
                continue;
            }
            int tmp_skill = m_skills[i].m_petSkillId;
            while (true)
            {
                cursk = Database.PetSkill.Get(tmp_skill);
                if (cursk == null)
                {
                    break;
                }
                else if (cursk.Skilltype == -1)
                {
                    tmp_skill++;
                }
                else
                {
                    break;
                }
            }
            if (tmp_skill == skillID)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 设置协助技能
    /// </summary>
    /// <param name="skillTrans"></param>
    /// <param name="curSkill"></param>
    void SetCurSkill(Transform skillTrans,PetSkill curSkill)
    {
        if (skillTrans == null || curSkill == null)
            return;
        // The node is renamed to the skill id, and the same text goes into the label on its second
        // child.
        skillTrans.gameObject.name = curSkill.id.ToString();
        UILabel lbName = skillTrans.GetChild(1).GetComponent<UILabel>();
        lbName.text = skillTrans.gameObject.name;
        // Adds PetSkillPoolItem only when the node has none, so reused nodes keep their component
        // and are re-initialised with the active flag.
        PetSkillPoolItem skillItmeScript = NGUITools.AddMissingComponent<PetSkillPoolItem>(skillTrans.gameObject);

        skillItmeScript.InitShow(curSkill, CheckSkillActiv(curSkill.id));
    }
    
	void Update () {
	}

    void OnClose(GameObject go)
    {
        UIManager.sharedInstance.CloseScene(this);
    }
}
