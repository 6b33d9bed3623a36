namespace Database
{
    /// <summary>
    /// A material a recipe needs: an item (id below 30000), a piece of equipment (30000 and
    /// above) or money (minus the WealthType), and how many.
    /// </summary>
    public class Materialcost
    {
        public int id;
        public int needNum;
    }
}
