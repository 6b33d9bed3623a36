// RevivalPanel names the map row MapInfoRecord.
global using MapInfoRecord = Database.Mapsetting;
namespace Database
{
    /// <summary>
    /// A map: its shown name, its minimap, the level needed to enter and what kind of map it is.
    /// </summary>
    public class Mapsetting
    {
        static readonly DatasetRows<Mapsetting> s_rows = new DatasetRows<Mapsetting>("mapsetting", (q, id) => new Mapsetting
        {
            id = id,
            show_name = Dataset.DecodeFromUtf8(q.RawGetString("show_name")),
            useminimap = q.RawGetString("useminimap"),
            playerEnter_MinLevel = q.RawGetInt("playerEnter_MinLevel"),
            subtype = (MapSubType)q.RawGetInt("subtype"),
        });

        public int id;
        public string show_name;
        public string useminimap;
        public int playerEnter_MinLevel;
        public MapSubType subtype;

        public static Mapsetting Get(int id)
        {
            return s_rows.Get(id);
        }
    }
}
