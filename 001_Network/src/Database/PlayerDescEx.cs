/*
 * Supplies the delegates PlayerDesc.ReadOne calls for its complex columns.
 */
namespace Database {
  using UniLuax;

  public class PlayerDescEx  {
    public delegate void LoadComplexField(PlayerDesc data, LuaDatabase.Query q);

    static LoadComplexField OnLoadComplexField_Equip = new LoadComplexField(PlayerDesc.LoadComplexField_Equip);
    /// <summary>
    /// Nothing in this class assigns it, so the getter returns null and ReadOne skips this step.
    /// </summary>
    static LoadComplexField OnLoadComplexField_BornSkill;
    /// <summary>
    /// The model hook calls LoadComplexField_CreateEquip, which reads the model column.
    /// </summary>
    static LoadComplexField OnLoadComplexField_model = new LoadComplexField(PlayerDesc.LoadComplexField_CreateEquip);

    public static LoadComplexField onLoadComplexField_Equip {
      get { return OnLoadComplexField_Equip; }
    }

    public static LoadComplexField onLoadComplexField_BornSkill {
      get { return OnLoadComplexField_BornSkill; }
    }

    public static LoadComplexField onLoadComplexField_model {
      get { return OnLoadComplexField_model; }
    }
  }
}
