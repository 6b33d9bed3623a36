/*
 * Exposes the three PetTreasure array-column loaders as getter-only delegates for
 * PetTreasure.ReadOne. Each delegate is bound once, in a static initializer, to the matching
 * internal method.
 */
namespace Database {
  using UniLuax;

  public class PetTreasureEx  {
    public delegate void LoadComplexField(PetTreasure data, LuaDatabase.Query q);

    /// <summary>
    /// All three are set during type initialization, so ReadOne's null checks let every loader run
    /// for each row.
    /// </summary>
    static LoadComplexField OnLoadComplexField_bonusprobability = new LoadComplexField(PetTreasure.onLoadComplexField_bonusprobability);
    static LoadComplexField OnLoadComplexField_fixed = new LoadComplexField(PetTreasure.onLoadComplexField_fixed);
    static LoadComplexField OnLoadComplexField_bonus = new LoadComplexField(PetTreasure.onLoadComplexField_bonus);

    public static LoadComplexField onLoadComplexField_bonusprobability {
      get { return OnLoadComplexField_bonusprobability; }
    }

    public static LoadComplexField onLoadComplexField_fixed {
      get { return OnLoadComplexField_fixed; }
    }

    public static LoadComplexField onLoadComplexField_bonus {
      get { return OnLoadComplexField_bonus; }
    }
  }
}
