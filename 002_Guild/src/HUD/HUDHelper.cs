using UnityEngine;

namespace HUD
{
    public static class HUDHelper
    {
        /// <summary>A position the HUD treats as out of view.</summary>
        public static readonly Vector3 HUD_Impossible_WorldPosition = new Vector3(-10000, -10000, -10000);
    }
}
