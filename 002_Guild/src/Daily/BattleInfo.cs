namespace Daily
{
    /// <summary>
    /// A player's row of the battlefield's kill ranking: name, place and kills.
    /// </summary>
    public class BattleInfo
    {
        public string m_name;
        public int m_rankPos;
        public int m_killCount;

        public BattleInfo(string name, int rankPos, int killCount)
        {
            m_name = name;
            m_rankPos = rankPos;
            m_killCount = killCount;
        }
    }
}
