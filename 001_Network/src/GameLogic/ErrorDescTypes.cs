 

/*
 * Defines flag values and a record type for describing error messages. Each DescType is a separate
 * bit, so several display kinds can be combined in one value. Desc pairs a text with a
 * parameter-types string and such a value.
 */
namespace GameLogic
{
    public partial class ErrorDesc
    {
        [System.Flags]
        public enum DescType
        {
            Default = 0x00,
            Tips = 0x01,
            Hide = 0x02,

            Chat = 0x04,
            Msgbox = 0x08,
            Fatal = 0x10,
            Popup = 0x20,
            CenterWindow = 0x40,
            Warning = 0x80,
            Critical = 0x100,
            Log = 0x200,
            UITips = 0x400,
            /// <summary>
            /// Combines every named bit except Default, which is zero and adds nothing to an OR.
            /// </summary>
            All = Tips | Hide | Chat | Msgbox | Fatal | Popup | CenterWindow | Warning | Critical | Log | UITips,
        }
        public class Desc
        {
            public string text;
            public string paramTypes;
            public ErrorDesc.DescType enumValue;

            public Desc(string t, string types, ErrorDesc.DescType value = ErrorDesc.DescType.Tips)
            {
                this.text = t;
                this.paramTypes = types;
                this.enumValue = value;
            }         
        }

 
    }

}
