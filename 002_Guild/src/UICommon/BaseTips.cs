using Goods;
using Network.Messages;
using UnityEngine;

namespace UICommon
{
    /// <summary>
    /// Shows the tip of goods next to the cell that was clicked.
    /// </summary>
    public class BaseTips : Singleton<BaseTips>
    {
        /// <summary>
        /// Shows an item's tip; with buttons, its two buttons run left and right, where given.
        /// </summary>
        public ItemTips TipsPanelShow(int itemId, GameObject anchor, bool showButtons = true, UIEventListener.VoidDelegate left = null, UIEventListener.VoidDelegate right = null, bool autoClose = false)
        {
            return ItemTips.Open(itemId, showButtons ? left : null, showButtons ? right : null);
        }

        public ItemTips TipsPanelShow(Database.Item item, GameObject anchor, bool showButtons = true)
        {
            return TipsPanelShow(item.id, anchor, showButtons);
        }

        /// <summary>The tip of goods in the role's containers, found by their unique id.</summary>
        public ItemTips TipsPanelShow(ulong uid, GameObject anchor, UIEventListener.VoidDelegate left = null, UIEventListener.VoidDelegate right = null, bool autoClose = false)
        {
            foreach (ContainerType type in System.Enum.GetValues(typeof(ContainerType)))
            {
                foreach (GoodsInfoBase info in BackpackInfoManager.Instance.GetBackpackInfoByType(type).m_goodsOfIndex.Values)
                {
                    if (info.m_uid == uid)
                    {
                        return TipsPanelShow(info, anchor);
                    }
                }
            }

            return null;
        }

        public ItemTips TipsPanelShow(GoodsInfoBase info, GameObject anchor)
        {
            return TipsPanelShow((int)info.m_id, anchor, false);
        }

        /// <summary>The tip of a piece of equipment of a quality.</summary>
        public ItemTips TipsPanelShow(int equipId, int quality, bool showButtons, GameObject anchor)
        {
            return TipsPanelShow(equipId, anchor, showButtons);
        }

        /// <summary>
        /// Shows a rune's tip (RuneTips) by the anchor, with its melt and cast buttons for the
        /// role's own runes (operable).
        /// </summary>
        public RuneTips RuneTipsShow(GameObject anchor, RuneInfo rune, bool atAnchor = true, bool operable = true)
        {
            if (rune == null)
            {
                return null;
            }

            RuneTips tips = Common.UIManager.Instance.FindUISceneByType<RuneTips>();
            if (tips == null)
            {
                tips = Common.UIManager.Instance.OpenScene<RuneTips>("UI/Panel/Tips/RuneTips");
            }

            tips.gameObject.SetActive(true);
            tips.SetInfo(anchor, rune, operable);
            return tips;
        }

        /// <summary>Shows a fashion's tip for a career.</summary>
        public Fashion.FashionTips FashionTipsShow(GameObject anchor, int career, Fashion.FashionData data, bool showButtons)
        {
            return Fashion.FashionTips.Open(career, data);
        }
    }
}
