namespace Database
{
    /// <summary>
    /// The guild wine for a player level: the exp of one drink of each bottle, the drinks to a
    /// bottle and the time of one drink.
    /// </summary>
    public class GuildWineBottle
    {
        static readonly DatasetRows<GuildWineBottle> m_rows = new DatasetRows<GuildWineBottle>("guild_wine_bottle", (q, id) =>
        {
            var exp = Dataset.LoadArray("once_drink_exp", q);
            var row = new GuildWineBottle { id = id, dringk_number = q.RawGetInt("dringk_number"), once_time = q.RawGetInt("once_time") };
            row.once_drink_exp = new int[exp.GetArrayCount()];
            for (int i = 0; i < row.once_drink_exp.Length; i++)
            {
                row.once_drink_exp[i] = exp.GetInteger(i);
            }

            return row;
        });

        public int id;
        public int[] once_drink_exp;
        public int dringk_number;
        public int once_time;

        public static GuildWineBottle Get(int level)
        {
            return m_rows.Get(level);
        }
    }
}
