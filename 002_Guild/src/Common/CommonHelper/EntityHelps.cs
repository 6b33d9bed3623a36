namespace Common.CommonHelper
{
    /// <summary>
    /// Helpers for the world's entities.
    /// </summary>
    public static class EntityHelps
    {
        /// <summary>The local player, or null outside a map.</summary>
        public static PelnoTra.LocalPlayer GetLP()
        {
            return WorldState.activeScene == null ? null : WorldState.activeScene.GetLocalPlayer();
        }
    }
}
