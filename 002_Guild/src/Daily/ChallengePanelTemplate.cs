using UnityEngine;

namespace Daily
{
    /// <summary>
    /// An entry of the activity list: its title button ("ButtonName", with its label "Label")
    /// enters the entry's daily (m_dailyType, set on the prefab) through DailyManager. An entry
    /// that can be entered only at times switches the button's collider off outside them.
    /// </summary>
    public class ChallengePanelTemplate : UIScene
    {
        /// <summary>The daily this entry enters.</summary>
        public DailyType m_dailyType;

        /// <summary>The title button's label; its parent widget is the button.</summary>
        protected UILabel m_buttonName;

        protected void Awake()
        {
            m_buttonName = transform.Find("ButtonName/Label").GetComponent<UILabel>();
            UIEventListener.Get(m_buttonName.parent.gameObject).onClick += OnButtonName;
        }

        /// <summary>Nothing to bring up to date here; an entry with a state of its own shows it.</summary>
        protected void OnEnable()
        {
        }

        void OnButtonName(GameObject go)
        {
            Singleton<DailyManager>.Instance.OnPanelButtonClick(m_dailyType);
        }
    }
}
