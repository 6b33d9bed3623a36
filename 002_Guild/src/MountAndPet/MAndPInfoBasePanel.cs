using UnityEngine;

namespace MountAndPet
{
    /// <summary>
    /// The base of the mount and pet info panels: what they do to a model shown in them.
    /// </summary>
    public class MAndPInfoBasePanel : UIScene
    {
        /// <summary>Gives a model shown in the UI its UI materials (no materials here).</summary>
        public static void ResetMaterials(Transform model)
        {
        }
    }
}
