using System.Collections.Generic;
using UnityEngine;

namespace HUD
{
    /// <summary>
    /// The plates over the world's characters (Entry_CharaMsg: the name and health) and the marks
    /// over monsters (Entry_SpecialMark): the world adds one when a character comes into view and
    /// removes it when it goes.
    /// </summary>
    public class HUDManager : Singleton<HUDManager>
    {
        readonly Dictionary<ulong, Entry_CharaMsg> m_plates = new Dictionary<ulong, Entry_CharaMsg>();
        readonly Dictionary<ulong, Entry_SpecialMark> m_marks = new Dictionary<ulong, Entry_SpecialMark>();
        Transform m_root;

        public override void Initialize()
        {
            m_root = new GameObject("HUD").transform;
            m_root.parent = Common.Root.root;
        }

        public override void Uninitialize()
        {
            foreach (ulong code in new List<ulong>(m_plates.Keys))
            {
                RemoveCharaMsg(code);
            }

            m_marks.Clear();
            if (m_root != null)
            {
                Object.Destroy(m_root.gameObject);
            }

            m_root = null;
        }

        /// <summary>The plate of a character (made at its first call): its name and health (0 to 1).</summary>
        public Entry_CharaMsg SetCharaMsg(ulong code, string name, float hp)
        {
            Entry_CharaMsg entry;
            if (!m_plates.TryGetValue(code, out entry))
            {
                GameObject plate = new GameObject("Chara" + code);
                plate.transform.parent = m_root;
                entry = new Entry_CharaMsg();
                entry.label = plate.AddComponent<UILabel>();
                entry.targetHP = new GameObject("HP").AddComponent<UISprite>();
                entry.targetHP.transform.parent = plate.transform;
                m_plates[code] = entry;
            }
            entry.label.text = name;
            entry.targetHP.fillAmount = hp;
            return entry;
        }

        /// <summary>A monster's mark (a boss has its own).</summary>
        public Entry_SpecialMark SetSpecialMark(ulong code, bool boss)
        {
            Entry_CharaMsg plate;
            if (!m_plates.TryGetValue(code, out plate))
            {
                return null;
            }

            Entry_SpecialMark mark = new Entry_SpecialMark();
            UISprite sprite = new GameObject(boss ? "Boss" : "Mark").AddComponent<UISprite>();
            sprite.transform.parent = plate.label.transform;
            if (boss)
            {
                mark.monsterMark_Boss = sprite;
            }
            else
            {
                mark.monsterMark = sprite;
            }

            m_marks[code] = mark;
            return mark;
        }

        /// <summary>Destroys a character's plate and mark.</summary>
        public void RemoveCharaMsg(ulong code)
        {
            Entry_CharaMsg entry;
            if (!m_plates.TryGetValue(code, out entry))
            {
                return;
            }

            Object.Destroy(entry.label.gameObject);
            m_plates.Remove(code);
            m_marks.Remove(code);
            DestroyEntry.Destroy(ref entry);
        }
    }
}
