/*
 * Holds PetWar's column loaders as delegates for PetWar.ReadOne, each bound in a static
 * initializer to the public PetWar method for the same column and exposed by getter only.
 */
namespace Database {
  using UniLuax;

  public class PetWarEx  {
    public delegate void LoadComplexField(PetWar data, LuaDatabase.Query q);

    /// <summary>
    /// Set during type initialization and never reassigned, so ReadOne runs all three.
    /// </summary>
    static LoadComplexField OnLoadComplexField_monster = new LoadComplexField(PetWar.onLoadComplexField_monster);
    static LoadComplexField OnLoadComplexField_gift_1 = new LoadComplexField(PetWar.onLoadComplexField_gift_1);
    static LoadComplexField OnLoadComplexField_monstericon = new LoadComplexField(PetWar.onLoadComplexField_monstericon);

    public static LoadComplexField onLoadComplexField_monster {
      get { return OnLoadComplexField_monster; }
    }

    public static LoadComplexField onLoadComplexField_gift_1 {
      get { return OnLoadComplexField_gift_1; }
    }

    public static LoadComplexField onLoadComplexField_monstericon {
      get { return OnLoadComplexField_monstericon; }
    }
  }
}
