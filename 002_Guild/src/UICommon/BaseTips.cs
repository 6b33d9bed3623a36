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
    }
}
