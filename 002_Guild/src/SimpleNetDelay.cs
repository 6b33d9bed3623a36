/*
 * Estimates network delay from heartbeat round trips by averaging the last five samples in a ring
 * buffer seeded with 100 ms. Initialize subscribes to the heartbeat sent and received signals and
 * to connection-state changes, and m_inited keeps it from subscribing twice. A send records the
 * start tick. The matching receive stores the elapsed milliseconds and recomputes
 * averageDelayMillisecond, which heartBeaterBasedNetDelay exposes.
 */
using System;
using UnityEngine;
using Game;
using Network;

/// <summary>
///  简单的网络延迟测试器
/// </summary>
public class SimpleNetDelay : Singleton<SimpleNetDelay>
{
    //池子大小
    private const int poolSize = 5;
    //池子
    private int[]  m_delayPool=new int[]{100,100,100,100,100};
    private int m_curIndex=0;
    //开始时间
    private long m_startTimeTick;
    //平均值
    public int averageDelayMillisecond = 0;

    private bool m_inited = false;
    public override void Initialize()
    {
        if (!m_inited)
        {
            m_inited = true;
            Sig.Net.slot_HeartBeatSent += this.StartNetDelayCount;
            Sig.Net.slot_HeartBeatReceived += this.EndNetDelayCount;
            Sig.NetCondition.slot_NetConditionChanged += NetConditionChanged;
        }
    }

    public override void Uninitialize()
    {
        if (m_inited)
        {
            m_inited = false;
            Sig.Net.slot_HeartBeatSent -= this.StartNetDelayCount;
            Sig.Net.slot_HeartBeatReceived -= this.EndNetDelayCount;
            Sig.NetCondition.slot_NetConditionChanged -= NetConditionChanged;
        }
    }

    private int GetAverageDelayMillisecond()
    {
        int result = 0;
        if (m_delayPool != null)
        {
            for (int index = 0, max = m_delayPool.Length; index < max; index++)
            {
                result += m_delayPool[index];
            }
            // Integer average over all five slots, seeded entries included, so four 100s and one
            // 200 give 120.
            return result/poolSize;
        }
        return 100;
    }
    //开始统计延时  
    private void StartCountDelay(long startTimeTick)
    {
        this.m_startTimeTick = startTimeTick;
    }

    //结束统计延时
    private int EndCountDelay(long endTimeTick)
    {
        // DateTime ticks are 100 ns long, so dividing by TicksPerMillisecond gives whole
        // milliseconds.
        int delayMillisecond = (int)((endTimeTick - this.m_startTimeTick) / TimeSpan.TicksPerMillisecond);
        //保存进入池子  
        m_curIndex++;
        // The index moves forward before writing and wraps at 5, so the first sample lands in slot
        // 1 and each new sample overwrites the oldest.
        if (m_curIndex >= poolSize || m_curIndex < 0)
        {
            m_curIndex = 0;
        }
        if (m_curIndex < poolSize)
        {
            m_delayPool[m_curIndex] = delayMillisecond;
        }
        //求平均
        averageDelayMillisecond = GetAverageDelayMillisecond();
        return averageDelayMillisecond;
    }

    private void ResetData()
    {
        // Reseeds every sample with 100 ms, but averageDelayMillisecond keeps its last value until
        // the next heartbeat reply.
        m_delayPool = new int[]{100,100,100,100,100};  
        m_startTimeTick = DateTime.Now.Ticks;
    }

    public int heartBeaterBasedNetDelay
    {
        get
        {
            return averageDelayMillisecond;
        }
    }

    public void StartNetDelayCount()
    {
        long startTimeTick = DateTime.Now.Ticks;
        this.StartCountDelay(startTimeTick);
    }

    public void EndNetDelayCount()
    {
        long endTimeTick = DateTime.Now.Ticks;
        this.EndCountDelay(endTimeTick);
    }

    //重置ping值  
    public void ResetNetDelayCount()
    {
        this.ResetData();
    }

    private static void NetConditionChanged(Network.SocketClient.Status condition)
    {
        // A disconnect keeps the existing samples, while any other status change starts over from
        // the seeded values.
        if (condition == SocketClient.Status.Disconnected)
        {
            return;
        }
        //状态改变时，网络变化，重置值
        Singleton<SimpleNetDelay>.Instance.ResetData();
    }
}
