namespace Daily
{
    /// <summary>
    /// A robot player of the quiz that answers on its own: it first answers at its start time
    /// (server time, seconds) and again every interval; Update counts the answers given so far.
    /// </summary>
    public class TQARobot
    {
        uint m_startTime;
        uint m_intervalTime;
        public int answers;

        public TQARobot(uint startTime, uint intervalTime)
        {
            Reset(startTime, intervalTime);
        }

        public void Reset(uint startTime, uint intervalTime)
        {
            m_startTime = startTime;
            m_intervalTime = intervalTime;
            answers = 0;
        }

        /// <summary>Stops the robot until it is reset.</summary>
        public void Clear()
        {
            m_startTime = 0;
            answers = 0;
        }

        public void Update()
        {
            ulong now = GameTime.GetCurTime;
            if (m_startTime == 0 || now < m_startTime)
            {
                return;
            }

            answers = m_intervalTime == 0 ? 1 : (int)((now - m_startTime) / m_intervalTime) + 1;
        }
    }
}
