/*
 * The equipment improving panel, as one instance. On Awake it starts its refining page and gives
 * it the role's current gold and bound gold. It then listens for attribute changes to pass on new
 * amounts, and stops listening before it is destroyed.
 */
using Common;
using Game;
using PelnoTra;
using UnityEngine;

/// <summary>
/// The equipment improving panel: its page EquipRefining (EquipRefiningPanel) refines the eight
/// slots, with the role's gold and bound gold.
/// </summary>
public class ImprovePanel : UIScene
{
    public EquipRefiningPanel equipRefiningPanel;

    public static ImprovePanel Open()
    {
        ImprovePanel panel = UIManager.Instance.FindUISceneByType<ImprovePanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<ImprovePanel>("UI/Panel/Improve/ImprovePanel");
        }

        panel.gameObject.SetActive(true);
        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        equipRefiningPanel = transform.Find("EquipRefining").GetComponent<EquipRefiningPanel>();
        equipRefiningPanel.ComponentStart();
        // The stored properties seed the page, since the signal only reports changes made after
        // this point.
        equipRefiningPanel.SetGold(LPersistentData.props.GetBaseProp<uint>(RolebaseAttribute.Gold));
        equipRefiningPanel.SetBindGold(LPersistentData.props.GetBaseProp<uint>(RolebaseAttribute.BindGold));
        Sig.property.slot_AttributeChange_int += OnWealthChange;
    }

    protected override void OnPreDestroy()
    {
        // Unsubscribing here keeps the signal from calling a destroyed panel.
        Sig.property.slot_AttributeChange_int -= OnWealthChange;
    }

    void OnWealthChange(Character character, RolebaseAttribute type, int value, bool relativeValue)
    {
        if (type == RolebaseAttribute.Gold)
        {
            // The signal gives an int, which is cast to uint for the page.
            equipRefiningPanel.SetGold((uint)value);
        }
        else if (type == RolebaseAttribute.BindGold)
        {
            equipRefiningPanel.SetBindGold((uint)value);
        }
    }
}
