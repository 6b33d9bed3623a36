/*
 * Rate-limits operations by byte code. A static dictionary keeps the last accepted Time.time for
 * each code, and OpCdHandle accepts a code on its first use or once more than cd seconds (default
 * 5) have passed.
 */
using System.Collections.Generic;

public class OperateCD
{
    public enum OperateCode : int
    {
        OPDefault = 0,//默认操作码
        OpTradeSearch,// 交易搜索
        OpTradeSearchOrder,// 交易搜索排序
        OpTradeSearchPage,//交易搜索翻页
        OpTradeFirstGold,//优先类型
        OpTradeFirstDiamond,//优先类型
        OpTradeFirstSpecify,//优先类型
        OpTradeSearchSelf,//搜索自己挂出的
        OpTradeBuy,//购买交易所商品
        OpTradeSell,//出售交易所商品
        OpGuildPage,
        OPBackpackSort,//背包页背包排序
        OPDiamond,//钻石购买
    };
    static Dictionary<byte,float> m_lastTimeDic = new Dictionary<byte, float>();
    /// <summary>
    /// A rejected call leaves the stored time unchanged. For example, with cd 5 a call 3 s after an
    /// accepted one fails and, if isTip, shows the system prompt.
    /// </summary>
    public static bool OpCdHandle(byte op, bool isTip = true,float cd= 5)
    {
        float tickTime =0;
        if (m_lastTimeDic.TryGetValue(op, out tickTime))
        {
            tickTime = UnityEngine.Time.time - m_lastTimeDic[op];
            if (tickTime > cd)
            {
                m_lastTimeDic[op] = UnityEngine.Time.time;
                return true;
            }
        }
        else
        {
            m_lastTimeDic[op] = UnityEngine.Time.time;
            return true;
        }

        if (isTip)
        {
            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(Locale.TextDef.trade_opCD));
        }

        return false;
    }
}
