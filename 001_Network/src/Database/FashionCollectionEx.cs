/*
 * Publishes the five field loaders that FashionCollection.ReadOne invokes, one per class field, as
 * read-only delegate properties. The static constructor binds each private backing field to the
 * matching FashionCollection method before any property can be read, so each getter returns that
 * method.
 */
using Common;

namespace Database
{
    public class FashionCollectionEx
    {
        /// <summary>
        /// The signature every loader shares: it fills fields of the row it is given, reading from
        /// the query that sits on that row's table.
        /// </summary>
        public delegate void LoadComplexField(FashionCollection data, UniLuax.LuaDatabase.Query q);
 		
        static LoadComplexField OnLoadComplexField_Assassin;
        static LoadComplexField OnLoadComplexField_Paladin;
        static LoadComplexField OnLoadComplexField_SoulReaper;
        static LoadComplexField OnLoadComplexField_Mechanic;
        static LoadComplexField OnLoadComplexField_Wizard;
 		
 		public static LoadComplexField onLoadComplexField_Assassin { get { return OnLoadComplexField_Assassin; } }
 		public static LoadComplexField onLoadComplexField_Paladin { get { return OnLoadComplexField_Paladin; } }
 		public static LoadComplexField onLoadComplexField_SoulReaper { get { return OnLoadComplexField_SoulReaper; } }
 		public static LoadComplexField onLoadComplexField_Mechanic { get { return OnLoadComplexField_Mechanic; } }
 		public static LoadComplexField onLoadComplexField_Wizard { get { return OnLoadComplexField_Wizard; } }
 		
        static FashionCollectionEx()
        {
            OnLoadComplexField_Paladin = FashionCollection.onLoadComplexFieldPaladin;
            OnLoadComplexField_Wizard = FashionCollection.onLoadComplexFieldWizard;
            OnLoadComplexField_Assassin = FashionCollection.onLoadComplexFieldAssassin;
            OnLoadComplexField_SoulReaper = FashionCollection.onLoadComplexFieldSoulReaper;
            OnLoadComplexField_Mechanic = FashionCollection.onLoadComplexFieldMechanic;
        }
    }
}
