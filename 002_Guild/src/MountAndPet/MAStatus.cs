namespace MountAndPet
{
    /// <summary>
    /// A pet's status (MAPNode.Status): from Using on, it is in use.
    /// </summary>
    public static class MAStatus
    {
        public const int Using = 2;
    }
}
