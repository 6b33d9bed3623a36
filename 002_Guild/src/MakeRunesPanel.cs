/*
 * Rune page of the crafting window. InitItemList lists the ItemTinker recipes of the rune source
 * type that pass the career check, cloning a template row for each. Each clone is named after its
 * recipe id, carries the recipe as its click parameter and opens it through UpdateDetail. The
 * first row added is selected and shown at once.
 */
using Locale;
using Common;
using Network;
using Goods;
using Network.Messages;
using System.Collections.Generic;
using UnityEngine;
using UICommon;
using UniScene;
using Database;
using GALVOTIX_Engine;

#region 符文制作面板
public class MakeRunesPanel : MakeResTemp
{
    protected override void InitItemList()
    {
        List<int> tinkerIdLst = ItemTinker.GetKeys(true);

        Transform scrollViewTrs = transform.FindChild("ItemList/Panel");
        m_itemListParent = scrollViewTrs.FindChild("List");
        GameObject item = scrollViewTrs.FindChild("List/Item").gameObject;
        // The template stays under the list, hidden by zero scale. Clones copy its current state,
        // so the name label and CanMake scale are written onto the template just before each
        // AddChild.
        item.transform.localScale = Vector3.zero;
        UILabel nameLabel = item.transform.FindChild("Name").GetComponent<UILabel>();
        Transform canMakeTrs = item.transform.FindChild("CanMake");

        List<int> noEnoughId = null;
        int count = 0;
        if (tinkerIdLst != null)
            for (int i = 0; i < tinkerIdLst.Count; i++)
            {
                ItemTinker tinker = ItemTinker.Get(tinkerIdLst[i]);
                if (tinker != null && ItemCheck.CheckEquipCareer(tinker.Occupation))
                {
                    if (tinker.sourceType == TinkerConstData.NEWTINKRE_SOURCETYPE_RUNE)
                    {
                        Item itemInfo = Item.Get(tinker.itemid);
                        nameLabel.text = itemInfo != null ? itemInfo.name : string.Empty;
                        bool enough = ResourceMakeManager.GetNoEnoughMaterialId(tinker.NeedItem, out noEnoughId);
                        canMakeTrs.localScale = enough ? Vector3.one : Vector3.zero;

                        GameObject newObj = NGUITools.AddChild(m_itemListParent.gameObject, item);
                        // count is zero only for the first accepted row, which is shown in the
                        // detail area and toggled on.
                        if (count == 0)
                        {
                            UpdateDetail(tinker);
                            if (newObj != null)
                            {
                                newObj.GetComponent<UIToggle>().SetValue(true);
                            }
                        }
                        if (newObj != null)
                        {
                            newObj.name = tinker.id.ToString();
                            // Rows are stacked 75 units apart: row 0 sits at y 0 and row 2 at y
                            // -150.
                            newObj.transform.localPosition = new Vector3(0, -75 * count, 0);
                            ++count;
                            UIEventListener get = UIEventListener.Get(newObj);
                            get.parameter = tinker;
                            get.onClick += UpdateDetail;
                        }
                    }
                }
            }
        // The scroll view is reset after all rows are placed, so it starts at the top of the new
        // content.
        scrollViewTrs.GetComponent<UIScrollView>().ResetPosition();
    }
}
#endregion
