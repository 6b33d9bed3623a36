using UnityEngine;

namespace Goods
{
    /// <summary>
    /// The colours of the goods' qualities: 1 white, 2 green, 3 blue, 4 purple, 5 orange.
    /// </summary>
    public static class GoodsValue
    {
        static readonly Color[] s_colors = { Color.white, Color.white, new Color(0, 1, 0), new Color(0, 0.5f, 1), new Color(0.7f, 0, 1), new Color(1, 0.5f, 0) };

        public static Color GetColor(int quality)
        {
            return s_colors[quality >= 0 && quality < s_colors.Length ? quality : 0];
        }

        /// <summary>The career's name (its player_desc job name), empty for an unknown one.</summary>
        public static string GetEquipCareer(int career)
        {
            Database.PlayerDesc desc = Database.PlayerDesc.Get(career);
            return desc == null ? string.Empty : desc.jobname;
        }

        /// <summary>The quality's colour as the rrggbb of label markup.</summary>
        public static string GetRGBColor(int quality)
        {
            return NGUIText.EncodeColor(GetColor(quality));
        }
    }
}
