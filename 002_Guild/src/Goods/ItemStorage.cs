using Common;
using UnityEngine;

namespace Goods
{
    /// <summary>
    /// The goods of one container, a cell for each open slot (child "0" is the cell that is
    /// copied, a GoodsNode); a click on goods shows them on the StoragePanel.
    /// </summary>
    public class ItemStorage : MonoBehaviour
    {
        public ContainerType container;
        /// <summary>How many slots of the container are open.</summary>
        public int slots;
        Transform m_cell;

        void Awake()
        {
            m_cell = transform.Find("0");
            UpdateAll();
        }

        public void UpdateAll()
        {
            for (int i = 0; i < slots; i++)
            {
                UpdateOne((byte)i);
            }
        }

        public void UpdateOne(byte index)
        {
            Transform cell = transform.Find(index.ToString());
            if (cell == null)
            {
                cell = Object.Instantiate(m_cell.gameObject).transform;
                cell.name = index.ToString();
                cell.parent = transform;
                cell.localScale = Vector3.one;
            }
            GoodsInfoBase info = BackpackInfoManager.Instance.GetGoodsByIndex(container, index);
            UICustomDataHolder.Get(cell.gameObject).data = info;
            cell.GetComponent<GoodsNodeInfo>().UpdateData(info, OnClick);
        }

        /// <summary>Opens that many more slots.</summary>
        public void AddLable(byte openNum)
        {
            slots += openNum;
            UpdateAll();
        }

        void OnClick(GameObject go)
        {
            GoodsInfoBase info = UICustomDataHolder.Get(go).data as GoodsInfoBase;
            StoragePanel panel = UIManager.Instance.FindUISceneByType<StoragePanel>();
            if (info != null && panel != null)
            {
                panel.SetButtonInfo(info);
            }
        }
    }
}
