/*
 * Fills one pet-skill list entry: the name and frame tinted by quality, a description written at
 * level 5 and greyed when inactive, and the skill icon. Awake looks up the child widgets, any of
 * which may be absent, and InitShow fills only those found, so Awake must run before InitShow.
 */
using UnityEngine;

class PetSkillPoolItem : MonoBehaviour {
    public void InitShow(Database.PetSkill pSkill, bool isActivSkill)
    {
        if (null == pSkill)
            return;
        // The display skill is found by the pet skill's id, and that id is then used to fetch the
        // pet-skill entry again for its quality.
        m_Skill = Database.Skill.Get(pSkill.id);
        int quality = 0;
        Database.PetSkill petSkill = Database.PetSkill.Get(m_Skill.id);
        if (null != petSkill)
            quality = petSkill.Quality;
        Color quaColor = Goods.GoodsValue.GetColor(quality);
        //skill name
        if (null != m_Name)
        {
            m_Name.color = quaColor;
            m_Name.text = m_Skill.SkillName;
        }
        
        //skill desc
        if (null != m_Desc)
        {
            // Inactive skills get a grey description; the description text is always filled in at
            // level 5.
            m_Desc.color = isActivSkill ? Color.white : Color.gray;
            m_Desc.text = SkillPanelLogic.NewReplaceString(m_Skill.SkillInfo, m_Skill.SkillData, 5);
        }
        //skill quality image
        if(null != m_Quality)
        {
            m_Quality.color = quaColor;
        }

        //skill icon
        if (null != m_Val)
        {
            UIResourPath.SetAllIcon(ResourceType.Skill, m_Val, null != m_Skill ? m_Skill.SkillIcon.ToString() : string.Empty);
        }
    }

    void Awake()
    {
        // Each child is optional: a missing one leaves its field null, and InitShow then skips it.
        Transform trans;
        //获取UI节点相关组件
        if (null != (trans = transform.FindChild("Name")))
        {
            m_Name = trans.GetComponent<UILabel>();
            trans = null;
        }

        if (null != (trans = transform.FindChild("Desc")))
        {
            m_Desc = trans.GetComponent<UILabel>();
            trans = null;
        }
        
        if ((null != (trans = transform.FindChild("Icon/Quality"))))
        {
            m_Quality = trans.GetComponent<UISprite>();
            trans = null;
        }

        if ((null != (trans = transform.FindChild("Icon/Val"))))
        {
            m_Val = trans.GetComponent<UISprite>();
            trans = null;
        }
        
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    Database.Skill m_Skill = null;

    UILabel m_Name = null;
    UILabel m_Desc = null;
    UISprite m_Quality = null;
    UISprite m_Val = null;
}
