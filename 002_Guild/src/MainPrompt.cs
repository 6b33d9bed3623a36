/*
 * Keeps a reminder table of 53 slots indexed by TMenuType, each with a flag and a non-negative
 * counter, while m_promptSum holds the total of all counters. SetPrompt and ClearPromptByType
 * update one slot, recompute the total and emit signals. GetPrompt and GetPromptNum read a slot
 * and return false or 0 for any type at or above 53.
 */
using Game;
using UnityEngine;

public class MainPrompt
{
    public static int m_promptSum;

    static bool[] m_prompt = new bool[53];
    static int[] m_promptNum = new int[53];

    /// <summary>
    /// When ClearPromptByType clears a flag that was set, a nonzero value here is sent with
    /// emit_ClearCornerMark, and the field is then reset to 0.
    /// </summary>
    public static int m_nextGuidId = 0;

    public static void ClearAllPrompt()
    {
        for (int i = 0; i < m_prompt.Length; i++)
        {
            m_prompt[i] = false;
            m_promptNum[i] = 0;
            m_promptSum = 0;
        }
    }

    public static bool ClearPromptByType(TMenuType type)
    {
        int index = (int)type;
        if ((int)type < 53)
        {
            //静态类型直接设置为false
            if (m_prompt[index] == true)
            {
                m_prompt[index] = false;
                if (m_nextGuidId != 0)
                {
                    Game.Sig.mission.emit_ClearCornerMark(m_nextGuidId);
                }
                m_nextGuidId = 0;
            }
            m_promptNum[index] = 0;
            CountPromptSum();
            return true;
        }

        return false;
    }

    //设置提醒状态（true表示打开 false表示关闭）
    public static void SetPrompt(TMenuType type, bool value, int num = 0)
    {
        int index = (int)type;
        
        if((int)type < 53)
        {
            //op动态类型使用num累加设置
            m_promptNum[index] += num;
            // The counter is clamped at 0: with a count of 2 and num -3 it becomes 0, not -1, so
            // the flag below ends up false.
            m_promptNum[index] = (m_promptNum[index] >= 0) ? m_promptNum[index] : 0;
            //静态类型(num为0)直接使用value；否则计数为0的时候设置为false，否则设置为true
            m_prompt[index] =  (num == 0) ? value : ((m_promptNum[index] > 0) ? value : false);
            CountPromptSum();
            //更新UI
            Sig.player.emit_PlayerPrompt(type, value);
        }
        
    }

    /// <summary>
    /// Only counters are summed, so a slot set with num 0 (flag only) adds nothing to m_promptSum.
    /// </summary>
    static void CountPromptSum()
    {
        m_promptSum = 0;
        for (int i = 0; i < m_promptNum.Length; i++)
        {
            m_promptSum += m_promptNum[i];
        }
    }

    public static bool GetPrompt(TMenuType type)
    {
        if ((int)type < 53)
        {
            return m_prompt[(int)type];
        }

        return false;
    }

    public static int GetPromptNum(TMenuType type)
    {
        if((int)type < 53)
        {
            return m_promptNum[(int) type];
        }

        return 0;
    }

}
