using Database;

namespace Welfare
{
    /// <summary>
    /// A page of the welfare hub (the welfare table): its type and param (an operator activity's
    /// exchange type), its button's name, the menu function (openconditions, 0 for none) and role
    /// level (parameter) it needs, how its button shows and whether it has an effect.
    /// </summary>
    public class WelfareInfo
    {
        static readonly DatasetRows<WelfareInfo> m_rows = new DatasetRows<WelfareInfo>("welfare", (q, id) => new WelfareInfo
        {
            id = id,
            type = (WelfareType)q.RawGetInt("type"),
            param = q.RawGetInt("param"),
            name = Dataset.DecodeFromUtf8(q.RawGetString("name")),
            openconditions = (TMenuType)q.RawGetInt("openconditions"),
            parameter = q.RawGetInt("parameter"),
            showType = (WelfareShowType)q.RawGetInt("showType"),
            needVfx = q.RawGetInt("needVfx") != 0,
        });

        public int id;
        public WelfareType type;
        public int param;
        public string name;
        public TMenuType openconditions;
        public int parameter;
        public WelfareShowType showType;
        public bool needVfx;

        public static WelfareInfo Get(int id)
        {
            return m_rows.Get(id);
        }

        public static System.Collections.Generic.List<int> GetKeys()
        {
            return m_rows.GetKeys();
        }
    }
}
