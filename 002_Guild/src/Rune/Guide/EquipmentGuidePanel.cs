using System.Collections.Generic;
using Network.Messages;

namespace Rune.Guide
{
    /// <summary>
    /// The guide that offers to equip what the role just got: the runes waiting to be offered.
    /// </summary>
    public class EquipmentGuidePanel : UIScene
    {
        public static readonly List<RuneInfo> newRunes = new List<RuneInfo>();

        public static void AddRuneInfo(RuneInfo info)
        {
            newRunes.Add(info);
        }
    }
}
