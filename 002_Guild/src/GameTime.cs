using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using Network;
using Network.Messages;

/// <summary>
/// The game's clock: the server's time (GS2U_ServerTime) and the time passed since it came; the
/// machine's clock until it does. It also runs actions at a time of day (AddFunc), once a day,
/// when Update is called once a frame.
/// </summary>
public static class GameTime
{
    /// <summary>The start of the server's time: times in seconds count from it.</summary>
    public static readonly DateTime beginAt = new DateTime(1970, 1, 1);

    static DateTime m_serverTime;
    static readonly Stopwatch m_sinceServerTime = new Stopwatch();
    static NetMessageReg m_msgReg;
    /// <summary>The actions at a time of day, by their type, and when each runs next.</summary>
    static readonly Dictionary<ActionType, KeyValuePair<Action, DateTime>> m_funcs = new Dictionary<ActionType, KeyValuePair<Action, DateTime>>();

    public static DateTime GetCurDateTime
    {
        get { return m_sinceServerTime.IsRunning ? m_serverTime + m_sinceServerTime.Elapsed : DateTime.Now; }
    }

    /// <summary>The server's time now, in seconds since beginAt.</summary>
    public static ulong GetCurTime
    {
        get { return (ulong)(GetCurDateTime - beginAt).TotalSeconds; }
    }

    /// <summary>Another name for GetCurTime.</summary>
    public static ulong GetCurServeTime
    {
        get { return GetCurTime; }
    }

    /// <summary>The frame clock's now, in milliseconds.</summary>
    public static double GetNowTimeMillisecond()
    {
        return UnityEngine.Time.time * 1000.0;
    }

    /// <summary>A time written as year-month-day hour:minute.</summary>
    public static string GetTimeYMDHM(DateTime time)
    {
        return time.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
    }

    /// <summary>A time in seconds since beginAt, as a date.</summary>
    public static DateTime GetYouWantTime(ulong seconds)
    {
        return beginAt.AddSeconds(seconds);
    }

    /// <summary>A time written as month-day hour:minute.</summary>
    public static string GetTimeMDHM(DateTime time)
    {
        return time.ToString("MM-dd HH:mm", CultureInfo.InvariantCulture);
    }

    /// <summary>Whether the time of day now is from startMinute up to, not including, endMinute (minutes since midnight).</summary>
    public static bool IsInTimeSection(int startMinute, int endMinute)
    {
        int now = (int)GetCurDateTime.TimeOfDay.TotalMinutes;
        return now >= startMinute && now < endMinute;
    }

    /// <summary>Whether today is one of the days and the time of day is in the section, as above.</summary>
    public static bool IsInTimeSection(int startMinute, int endMinute, List<DayOfWeek> days)
    {
        return days.Contains(GetCurDateTime.DayOfWeek) && IsInTimeSection(startMinute, endMinute);
    }

    /// <summary>Runs func every day at the time of day ("H:mm:ss"); a second call of one type replaces the first.</summary>
    public static void AddFunc(ActionType type, Action func, string timeOfDay)
    {
        DateTime now = GetCurDateTime;
        DateTime at = now.Date + TimeSpan.Parse(timeOfDay, CultureInfo.InvariantCulture);
        m_funcs[type] = new KeyValuePair<Action, DateTime>(func, at <= now ? at.AddDays(1) : at);
    }

    /// <summary>Runs the actions whose time has come.</summary>
    public static void Update()
    {
        DateTime now = GetCurDateTime;
        foreach (ActionType type in new List<ActionType>(m_funcs.Keys))
        {
            KeyValuePair<Action, DateTime> func = m_funcs[type];
            if (func.Value > now)
            {
                continue;
            }

            m_funcs[type] = new KeyValuePair<Action, DateTime>(func.Key, func.Value.AddDays(1));
            func.Key();
        }
    }

    public static void Initialize()
    {
        m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_ServerTime>(OnNetMessage));
    }

    public static void Uninitialize()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
        }

        m_msgReg = null;
        m_sinceServerTime.Reset();
        m_funcs.Clear();
    }

    static void OnNetMessage(GS2U_ServerTime msg)
    {
        m_serverTime = GetYouWantTime(msg.m_serverTime);
        m_sinceServerTime.Restart();
    }
}
