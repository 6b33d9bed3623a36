using UnityEngine;

namespace Goods
{
    /// <summary>
    /// The colours of the goods' qualities: 1 white, 2 green, 3 blue, 4 purple, 5 orange.
    /// Also the game settings by name (GetValue).
    /// </summary>
    public static class GoodsValue
    {
        static readonly Color[] m_colors = { Color.white, Color.white, new Color(0, 1, 0), new Color(0, 0.5f, 1), new Color(0.7f, 0, 1), new Color(1, 0.5f, 0) };

        public static Color GetColor(int quality)
        {
            return m_colors[quality >= 0 && quality < m_colors.Length ? quality : 0];
        }

        /// <summary>
        /// The game setting of that name (GlobalSetup's first parameter), or the default while the
        /// table has none.
        /// </summary>
        public static T GetValue<T>(string key, T defaultValue)
        {
            Database.GlobalSetup setup = Database.GlobalSetup.Get(key);
            T value;
            return setup != null && setup.setpara != null && setup.setpara.TryGet(0, out value) ? value : defaultValue;
        }

        /// <summary>Another name for PlayerCareer.GetCareerName.</summary>
        public static string GetEquipCareer(int career)
        {
            return PlayerCareer.GetCareerName(career);
        }

        /// <summary>The quality's colour as the rrggbb of label markup.</summary>
        public static string GetRGBColor(int quality)
        {
            return NGUIText.EncodeColor(GetColor(quality));
        }
    }
}
