using Common;
using Locale;

namespace Fashion
{
    /// <summary>
    /// One of the role's fashions: what the fashion table tells of it (names, icons and whether it
    /// fits, by career 1 to 5) and the time it has left, as the server sent it.
    /// </summary>
    public class FashionData
    {
        public int ID;
        public FashionType FashionType;
        public int Quality;
        public string OriginDes;
        public string[] Name = new string[6];
        public int[] IconAry = new int[6];
        public bool[] Isvalid = new bool[6];
        /// <summary>Seconds left: 0 or less, expired; -1, to be renewed.</summary>
        public int Time;

        public FashionData(Database.Fashion row)
        {
            ID = row.id;
            FashionType = (FashionType)row.type;
            Quality = row.quality;
            OriginDes = row.des;
            for (int i = 0; i < row.name.GetArrayCount() && i + 1 < Name.Length; i++)
            {
                Name[i + 1] = row.name.GetValue(i).ToString();
                Isvalid[i + 1] = !string.IsNullOrEmpty(Name[i + 1]);
                IconAry[i + 1] = i < row.icon.GetArrayCount() ? row.icon.GetInteger(i) : 0;
            }
        }

        /// <summary>The time left as shown: kept for good, expired, or days and hours.</summary>
        public string TimeDes
        {
            get
            {
                if (Time >= FashionManager.SecendsOneDay * FashionManager.Instance.foreverDay)
                {
                    return TextManager.GetText_S(TextDef.Fashion_Forever);
                }

                if (Time <= 0)
                {
                    return TextManager.GetText_S(TextDef.Fashion_Expired);
                }

                return string.Format(TextManager.GetText_S(TextDef.Fashion_TimeLeft), Time / FashionManager.SecendsOneDay, Time % FashionManager.SecendsOneDay / 3600);
            }
        }
    }
}
