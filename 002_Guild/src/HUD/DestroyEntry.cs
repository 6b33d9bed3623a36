/*
 * Releases HUD entries: a combat message has its target GameObject destroyed and fields cleared,
 * while a character message only has the caller's reference set to null.
 */
using UnityEngine;

namespace HUD
{
    public class DestroyEntry
    {
        public DestroyEntry() { }

        public static void Destroy(ref Entry_CombatMsg entry)
        {
            if (entry != null)
            {
                DoDestroy(entry.m_tranTarget);

                entry.arrayTexture = null;
                entry.stay = 0f;
            }

            entry = null;
        }

        public static void Destroy(ref Entry_CharaMsg entry)
        {
            entry = null;
        }

        private static void DoDestroy(GameObject go)
        {
            if (go != null)
            {
                Object.Destroy(go);
            }
        }
    }
}
