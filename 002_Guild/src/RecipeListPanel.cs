/*
 * Builds a crafting tab's recipe list. Every recipe of the subclass's SourceType that passes the
 * role's career check gets a copy of the template row, showing its name and a make marker. Rows
 * are stacked 75 units apart. Clicking a row shows its detail, and the first row is selected at
 * once.
 */
using System.Collections.Generic;
using Database;
using UnityEngine;

/// <summary>
/// A crafting tab that lists the recipes of one source type (TinkerConstData) for the role's
/// career, as the rune tab does for runes; a row shows its recipe.
/// </summary>
public abstract class RecipeListPanel : MakeResTemp
{
    protected abstract int SourceType { get; }

    protected override void InitItemList()
    {
        Transform scrollViewTrs = transform.Find("ItemList/Panel");
        m_itemListParent = scrollViewTrs.Find("List");
        GameObject item = m_itemListParent.Find("Item").gameObject;
        // The template row is hidden and stays in the list; it is only the source that each row is
        // copied from.
        item.transform.localScale = Vector3.zero;
        int count = 0;
        foreach (int id in ItemTinker.GetKeys(true))
        {
            ItemTinker tinker = ItemTinker.Get(id);
            if (tinker == null || tinker.sourceType != SourceType || !ItemCheck.CheckEquipCareer(tinker.Occupation))
            {
                continue;
            }

            List<int> noEnoughId;
            // The template's labels are set before it is copied, so each copy carries this
            // recipe's values.
            item.transform.Find("Name").GetComponent<UILabel>().text = ItemSet.GetName(tinker.itemid);
            item.transform.Find("CanMake").localScale = ResourceMakeManager.GetNoEnoughMaterialId(tinker.NeedItem, out noEnoughId) ? Vector3.one : Vector3.zero;
            GameObject row = NGUITools.AddChild(m_itemListParent.gameObject, item);
            // count is 0 only for the first recipe kept by the filter.
            if (count == 0)
            {
                UpdateDetail(tinker);
                row.GetComponent<UIToggle>().SetValue(true);
            }
            row.name = tinker.id.ToString();
            // Rows go downward by 75 per kept recipe, so the third sits at y = -150.
            row.transform.localPosition = new Vector3(0, -75 * count++, 0);
            UIEventListener listener = UIEventListener.Get(row);
            listener.parameter = tinker;
            listener.onClick += UpdateDetail;
        }
    }
}
