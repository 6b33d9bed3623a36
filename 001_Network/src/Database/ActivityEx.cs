/*
 * Declares the loader hooks that Activity.ReadOne checks after copying the plain columns. The
 * starttime hook is bound to Activity.LoadComplexstarttime, while stage and mapidlist are null, so
 * ReadOne skips them. Each hook sits in a private static delegate behind a read-only property.
 */
namespace Database
{
    //------------------------------------------------------------
    // ACTIVITY config database class: External Ex Implemention
    //------------------------------------------------------------
    public partial class ActivityEx
    {
        public delegate void LoadComplexField(Activity data, UniLuax.LuaDatabase.Query q);
        static LoadComplexField OnLoadComplexField_starttime = new LoadComplexField(Activity.LoadComplexstarttime);
        public static LoadComplexField onLoadComplexField_starttime { get { return OnLoadComplexField_starttime; } }

        static LoadComplexField OnLoadComplexField_stage = null;
        public static LoadComplexField onLoadComplexField_stage { get { return OnLoadComplexField_stage; } }

        static LoadComplexField OnLoadComplexField_mapidlist = null;
        public static LoadComplexField onLoadComplexField_mapidlist { get { return OnLoadComplexField_mapidlist; } }
    }
}
