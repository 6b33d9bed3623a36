using System;
using UnityEngine;

namespace Common.CommonHelper
{
    /// <summary>
    /// An alarm clock on the game's time: SetAlarm starts it, Interval is the time since, and
    /// OverTime tells (and, the first time, runs onOverTime) once the set time has passed.
    /// </summary>
    public class Clocks
    {
        readonly float m_time;
        readonly Action m_onAlarm;
        readonly Action m_onOverTime;
        float m_start;
        bool m_over;

        /// <summary>time: the seconds until the alarm; onAlarm runs on each SetAlarm, onOverTime when the time is over.</summary>
        public Clocks(float time, bool useGameTime = true, Action onAlarm = null, Action onOverTime = null)
        {
            m_time = time;
            m_onAlarm = onAlarm;
            m_onOverTime = onOverTime;
        }

        public void SetAlarm()
        {
            m_start = Time.time;
            m_over = false;
            if (m_onAlarm != null)
            {
                m_onAlarm();
            }
        }

        /// <summary>The seconds since the alarm was set.</summary>
        public float Interval
        {
            get { return Time.time - m_start; }
        }

        public bool OverTime()
        {
            if (Interval < m_time)
            {
                return false;
            }

            if (!m_over)
            {
                m_over = true;
                if (m_onOverTime != null)
                {
                    m_onOverTime();
                }
            }
            return true;
        }
    }
}
