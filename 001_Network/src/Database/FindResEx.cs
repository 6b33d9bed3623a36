/*
 * Holds the single type_number loader that FindRes.ReadOne calls; the static constructor binds it
 * to FindRes.LoadComplextype_number.
 */
using Common;

namespace Database
{
    public class FindResEx
    {
        public delegate void LoadComplexField(FindRes data, UniLuax.LuaDatabase.Query q);
 		
        static LoadComplexField OnLoadComplexField_type_number;
 		
 		public static LoadComplexField onLoadComplexField_type_number { get { return OnLoadComplexField_type_number; } }
 		
        static FindResEx()
        {
            OnLoadComplexField_type_number = FindRes.LoadComplextype_number;
        }
    }
}
