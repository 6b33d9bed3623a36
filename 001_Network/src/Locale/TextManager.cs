/*
 * Looks up localized strings by numeric id through Dataset.LocalizeString. The TextDef overloads
 * cast the key to its int value, and the static _S helpers forward to the singleton instance.
 */
using UnityEngine;
using Database;

namespace Locale
{
    public class TextManager : Singleton<TextManager>
    {
        public static string GetText_S(int id)
        {
            return Instance.GetText(id);
        }

        public static string GetText_S(TextDef key)
        {
            return Instance.GetText(key);
        }

        public string GetText(TextDef key)
        {
            return GetText((int)key);
        }

        public string GetText(int id)
        {
            return Dataset.LocalizeString(id);
        }

        public string GetTextConfirm()
        {
            return GetText(TextDef.personality_confirm);
        }

        public string GetTextCancel()
        {
            return GetText(TextDef.D_4);
        }
    }
}
