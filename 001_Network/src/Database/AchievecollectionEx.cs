/*
 * Binds Achievecollection.LoadComplexField_items to a static delegate and exposes it through a
 * read-only property, so that Achievecollection.ReadOne fills the items array of each record it
 * builds.
 */
namespace Database
{
    //------------------------------------------------------------
    // ACHIEVECOLLECTION config database class: External Ex Implemention
    //------------------------------------------------------------
    public class AchievecollectionEx
    {
        public delegate void LoadComplexField(Achievecollection data, UniLuax.LuaDatabase.Query q);
        static LoadComplexField OnLoadComplexField_items = new LoadComplexField(Achievecollection.LoadComplexField_items);
        public static LoadComplexField onLoadComplexField_items { get { return OnLoadComplexField_items; } }
    }
}
