using System.Collections.Generic;
using UnityEngine;

namespace HUD
{
    /// <summary>
    /// The floating combat texts (Entry_CombatMsg) over the world's characters: the world asks for
    /// one when a hit lands; it stays, moves away in its direction and is destroyed.
    /// </summary>
    public class HUDTextMonoBehaviour : Singleton<HUDTextMonoBehaviour>
    {
        /// <summary>How long a text moves once it has stayed, and how far.</summary>
        public const float MoveTime = 1f;
        public const float MoveDistance = 60f;

        readonly List<Entry_CombatMsg> m_entries = new List<Entry_CombatMsg>();
        /// <summary>Where each text started.</summary>
        readonly Dictionary<Entry_CombatMsg, Vector3> m_starts = new Dictionary<Entry_CombatMsg, Vector3>();
        Transform m_root;

        public override void Initialize()
        {
            m_root = new GameObject("HUDText").transform;
            m_root.parent = Common.Root.root;
            m_root.gameObject.AddComponent<Ticker>();
        }

        public override void Uninitialize()
        {
            UninitializeData();
            if (m_root != null)
            {
                Object.Destroy(m_root.gameObject);
            }

            m_root = null;
        }

        /// <summary>Destroys every text on show.</summary>
        public void UninitializeData()
        {
            for (int i = m_entries.Count - 1; i >= 0; i--)
            {
                Entry_CombatMsg entry = m_entries[i];
                DestroyEntry.Destroy(ref entry);
            }
            m_entries.Clear();
            m_starts.Clear();
        }

        /// <summary>Shows a text at a position of the world, moving in dir after it stayed delay seconds.</summary>
        public Entry_CombatMsg ShowCombatMsg(Vector3 position, string text, Color color, uint attResult, float delay, CombatMsgDir dir)
        {
            GameObject go = new GameObject();
            go.transform.parent = m_root;
            go.transform.localPosition = position;
            Entry_CombatMsg entry = new Entry_CombatMsg();
            entry.m_tranTarget = go;
            entry.arrayTexture = go.AddComponent<UIArrayTexture>();
            entry.preSettingAnimeCurve = EasyMath.PreSettingAnimeCurve.EaseOut;
            entry.SetBaseInfo("CombatMsg" + attResult, Time.time, attResult, delay, dir);
            entry.SetMessage(text, color);
            m_entries.Add(entry);
            m_starts[entry] = position;
            return entry;
        }

        /// <summary>Moves the texts that have stayed, and destroys those that have moved.</summary>
        void Tick()
        {
            for (int i = m_entries.Count - 1; i >= 0; i--)
            {
                Entry_CombatMsg entry = m_entries[i];
                float t = (Time.time - entry.movementStart) / MoveTime;
                if (t >= 1)
                {
                    m_entries.RemoveAt(i);
                    m_starts.Remove(entry);
                    DestroyEntry.Destroy(ref entry);
                }
                else if (t > 0)
                {
                    float x = entry.m_dir == CombatMsgDir.TopLeft ? -1 : entry.m_dir == CombatMsgDir.TopRight ? 1 : 0;
                    entry.rootTran.localPosition = m_starts[entry] + new Vector3(x, 1, 0) * (EasyMath.Evaluate(entry.preSettingAnimeCurve, t) * MoveDistance);
                }
            }
        }

        /// <summary>Runs the texts on the engine's frames.</summary>
        class Ticker : MonoBehaviour
        {
            void Update()
            {
                Instance.Tick();
            }
        }
    }
}
