namespace MountAndPet
{
    /// <summary>
    /// One of the role's pets, as the server sent it.
    /// </summary>
    public class MAPNode
    {
        public ushort ID;
        public string Name;
        public int Icon;
        public int Quality;
        /// <summary>The fighting power the server sent, without the runes.</summary>
        public int BaseBattleValue;
        public int BattleValue;
        public int Status;
        public bool IsLight;
        public bool IsSpecial;
        public int reBorn;
        public System.Collections.Generic.List<Network.Messages.PetSkillBaseInfo> SkillList;

        /// <summary>The scale of the pet's model in the UI (the pet table's).</summary>
        public float UIModelScale
        {
            get
            {
                Database.Pet pet = Database.Pet.Get(ID);
                return pet == null ? 1 : pet.UIModelScale;
            }
        }
    }
}
