using Common;
using UnityEngine;

namespace MountAndPet
{
    /// <summary>
    /// The mounts and pets panel: each toggle under Option shows the page of its name, such as
    /// the pets' spirit (PetSpiritePanel on the Spirite page).
    /// </summary>
    public class MAndPPanel : UIScene
    {
        public static MAndPPanel Open()
        {
            MAndPPanel panel = UIManager.Instance.FindUISceneByType<MAndPPanel>();
            if (panel == null)
            {
                panel = UIManager.Instance.OpenScene<MAndPPanel>("UI/Panel/MountAndPet/MAndPPanel");
            }

            panel.gameObject.SetActive(true);
            return panel;
        }

        void Awake()
        {
            UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
            foreach (Transform option in transform.Find("Option"))
            {
                UIToggle toggle = option.GetComponent<UIToggle>();
                GameObject page = transform.Find(option.name).gameObject;
                toggle.onChange.Add(new EventDelegate(() => page.SetActive(toggle.value)));
                page.SetActive(toggle.value);
            }
        }
    }
}
