using Common;
using Database;
using UnityEngine;

namespace MountAndPet
{
    /// <summary>
    /// A city of the pet territory battle in detail: its name, level, owner and the owner's hold
    /// on it (hp), and the reward it brings.
    /// </summary>
    public class PetPVPBattlePanel : UIScene
    {
        public static PetPVPBattlePanel Open(CityInfo city)
        {
            PetPVPBattlePanel panel = UIManager.Instance.FindUISceneByType<PetPVPBattlePanel>();
            if (panel == null)
            {
                panel = UIManager.Instance.OpenScene<PetPVPBattlePanel>("UI/Panel/MountAndPet/PetPVPBattlePanel");
            }

            panel.Show(city);
            return panel;
        }

        void Awake()
        {
            UIEventListener.Get(transform.Find("Offset/ButtonClose").gameObject).onClick += go => UIManager.Instance.CloseScene(this, true);
        }

        void Show(CityInfo city)
        {
            transform.Find("Offset/Name").GetComponent<UILabel>().text = city.Name;
            transform.Find("Offset/Level").GetComponent<UILabel>().text = city.Level.ToString();
            // Nobody holds the city (RoleID 0): no owner to show.
            Transform owner = transform.Find("Offset/Owner");
            owner.gameObject.SetActive(city.RoleID != 0);
            owner.Find("Name").GetComponent<UILabel>().text = city.RoleName;
            owner.Find("Hp").GetComponent<UILabel>().text = city.CityHp + "/" + city.CityMax;

            // Ids below 12 are kinds of money, the others items (as the battle reports read them).
            string name = string.Empty;
            UISprite icon = transform.Find("Offset/Reward/Icon").GetComponent<UISprite>();
            if (city.RewardOne.ID < 12)
            {
                name = RoleDefine.GetNameOfWealthyType(city.RewardOne.ID);
                UIResourPath.SetMoneyIcon((WealthType)city.RewardOne.ID, icon);
            }
            else
            {
                Item item = Item.Get(city.RewardOne.ID);
                name = item == null ? string.Empty : item.name;
                UIResourPath.SetAllIcon(ResourceType.Item, icon, item == null ? string.Empty : item.iconPath.ToString());
            }
            transform.Find("Offset/Reward/Name").GetComponent<UILabel>().text = name;
            transform.Find("Offset/Reward/Num").GetComponent<UILabel>().text = city.RewardOne.Num.ToString();
        }
    }
}
