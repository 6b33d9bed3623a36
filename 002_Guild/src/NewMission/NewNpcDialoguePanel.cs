namespace NewMission
{
    /// <summary>
    /// The dialogue with an NPC; m_model keeps the NPC talked to, whose code goes with the
    /// requests made from the dialogue (0 when there is none).
    /// </summary>
    public class NewNpcDialoguePanel : UIScene
    {
        /// <summary>The NPC of the dialogue.</summary>
        public class DialogueModel
        {
            public ulong NpcCode;
        }

        public static DialogueModel m_model = new DialogueModel();
    }
}
