using System;
using System.Diagnostics;
using Network;
using Network.Messages;

/// <summary>
/// The game's clock: the server's time (GS2U_ServerTime) and the time passed since it came; the
/// machine's clock until it does.
/// </summary>
public static class GameTime
{
    static DateTime s_serverTime;
    static readonly Stopwatch s_sinceServerTime = new Stopwatch();
    static NetMessageReg s_msgReg;

    public static DateTime GetCurDateTime
    {
        get { return s_sinceServerTime.IsRunning ? s_serverTime + s_sinceServerTime.Elapsed : DateTime.Now; }
    }

    public static void Initialize()
    {
        s_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_ServerTime>(OnNetMessage));
    }

    public static void Uninitialize()
    {
        if (s_msgReg != null)
            s_msgReg.Dispose();
        s_msgReg = null;
        s_sinceServerTime.Reset();
    }

    static void OnNetMessage(GS2U_ServerTime msg)
    {
        s_serverTime = new DateTime(1970, 1, 1).AddSeconds(msg.m_serverTime);
        s_sinceServerTime.Restart();
    }
}
