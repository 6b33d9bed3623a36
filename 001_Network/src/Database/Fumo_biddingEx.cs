/*
 * Holds the one loader that Fumo_bidding.ReadOne calls for the itemid field; the static
 * constructor binds it to Fumo_bidding.onLoadComplexField_item.
 */
using Common;

namespace Database
{
    public class Fumo_biddingEx
    {
        public delegate void LoadComplexField(Fumo_bidding data, UniLuax.LuaDatabase.Query q);
 		
        static LoadComplexField OnLoadComplexField_itemid;
 		
 		public static LoadComplexField onLoadComplexField_itemid { get { return OnLoadComplexField_itemid; } }
 		
        static Fumo_biddingEx()
        {
            OnLoadComplexField_itemid = Fumo_bidding.onLoadComplexField_item;
        }
    }
}
