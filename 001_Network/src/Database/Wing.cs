using Common;
namespace Database
{
    /// <summary>
    /// A wing level: the exp it takes to the next level (-1 for the last level), the money one feeding costs, the stage shown, the wing model, the items that can be fed, the skills and the properties {type, value, attribType (0 flat, else hundredths of a percent)} it gives.
    /// </summary>
    public class Wing
    {
        static readonly DatasetRows<Wing> m_rows = new DatasetRows<Wing>("wing", (q, id) => new Wing
        {
            id = id,
            exp = q.RawGetInt("exp"),
            cast_money = q.RawGetInt("cast_money"),
            shownumber = q.RawGetInt("shownumber"),
            model = q.RawGetInt("model"),
            useItem = Dataset.LoadArray("useItem", q),
            skillIds = Dataset.LoadArray("skillIds", q),
            addProperty = Dataset.LoadArray("addProperty", q),
        });

        public int id;
        public int exp;
        public int cast_money;
        public int shownumber;
        public int model;
        public DataTable useItem;
        public DataTable skillIds;
        public DataTable addProperty;

        public static Wing Get(int id)
        {
            return m_rows.Get(id);
        }

        public static System.Collections.Generic.List<int> GetKeys(bool sort = true)
        {
            return m_rows.GetKeys(sort);
        }

        /// <summary>Whether the item can be fed at this level.</summary>
        public bool ContainUseItem(int itemId)
        {
            int id;
            for (int i = 0; useItem != null && i < useItem.GetArrayCount(); i++)
            {
                if (useItem.TryGet<int>(i, out id) && id == itemId)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
