/*
 * Shows a small status strip with battery level and charging state, the server clock and a colored
 * network-delay indicator. Start caches whichever widgets exist and refreshes once. It then arms a
 * Clocks timer built with a 10-second interval and SynchronousData. Update sets the alarm again
 * each time OverTime reports true. SynchronousData refreshes each indicator whose widget was found
 * and skips the rest.
 */
using UnityEngine;
using Common;
using System;
using Common.CommonHelper;

public class MiniSystemInfo : UIScene
{
    //电量
    private Transform m_batteryCur_tran = null;
    private UISprite m_batteryCur_sprite = null;
    private UISprite m_batteryCharging_sprite = null;
    //时间
    private Transform m_serverTime_tran = null;
    private UILabel m_serverTime_label = null;
    //ping
    private Transform m_pingDelay_tran = null;
    private UISprite m_pingDelay_sprite=null;

    private const string ms_batteryBGPic = "en_bak_1";
    private const string ms_batteryWarnningPic = "en_low";
    private const string ms_batteryPic = "en_full_1";
    private const string ms_batteryChargingPic = "en_1";
    private static Color Ping_Color_Green = new Color(0, 1.0f, 107.0f * 1.0f / 255, 1.0f);
    private static Color Ping_Color_Yellow = Color.yellow;
    private static Color Ping_Color_Red = Color.red;

    /// <summary>
    /// Static, so the last reading is shared by every instance of this panel.
    /// </summary>
    private static float ms_batteryRemaining = 1.0f;
    /// <summary>
    /// After SynchronousData runs, this holds the delay divided by 1000 and clamped to 0–1, not a
    /// value in milliseconds.
    /// </summary>
    private static float ms_averageDelay = 100;//平均ping值

    private const float ms_timerInterval = 10f;//同步时间
    private const int ms_maxDelaySet = 1000;//ping最大值

    CommonHelper.Clocks ms_miniSystemTimer;//通用类时钟组件
    private void Start()
    {
        //电池
        m_batteryCur_tran = transform.FindChild("BatteryInfo/Battery_Cur");
        if (m_batteryCur_tran != null)
        {
            m_batteryCur_sprite = m_batteryCur_tran.GetComponent<UISprite>();
        }
        //电池充电
        m_batteryCharging_sprite = UIHelps.GetComponentInChild<UISprite>(gameObject, "BatteryInfo/Battery_Charging");
        if (m_batteryCharging_sprite != null)
        {
            UIResourPath.SetAllSprite(ResourceType.Public, m_batteryCharging_sprite, ms_batteryChargingPic);
            m_batteryCharging_sprite.enabled =PlatformHelper.MobileInfoInterface.GetBatteryCharging();
        }
        //时间
        m_serverTime_tran = transform.FindChild("ServerTmeInfo/TimeInfo_Label");
        if (m_serverTime_tran != null)
        {
            m_serverTime_label = m_serverTime_tran.GetComponent<UILabel>();
        }
        //ping
        m_pingDelay_tran = transform.FindChild("PingInfo/PingDelay");
        if (m_pingDelay_tran != null)
        {
            m_pingDelay_sprite=m_pingDelay_tran.GetComponent<UISprite>();
        }
        //同步数据
        SynchronousData();

        if (ms_miniSystemTimer == null)
        {
            ms_miniSystemTimer = new CommonHelper.Clocks(ms_timerInterval, true, null, SynchronousData);
        }
        if (ms_miniSystemTimer != null)
        {
            ms_miniSystemTimer.SetAlarm();
        }
    }

    protected override void OnPreDestroy()
    {
        
    }

    private void Update()
    { 
        if (ms_miniSystemTimer != null)
        {
            // Each time OverTime reports true the alarm is set again, so the timing check starts
            // over.
            if (ms_miniSystemTimer.OverTime())
            {
                ms_miniSystemTimer.SetAlarm();
            }
        }
    }
    /// <summary>
    /// 同步时间数据
    /// </summary>
    private void SynchronousData()
    { 
       //同步电量
        if(m_batteryCur_sprite !=null)
        {
            ms_batteryRemaining =PlatformHelper.MobileInfoInterface.GetBatteryRemain();
            // Below 30% the warning sprite is used, and the fill amount still shows the exact
            // remainder, so 0.25 draws a quarter-filled warning icon.
            if(ms_batteryRemaining<0.3f)
            {
                UIResourPath.SetAllSprite(ResourceType.Public, m_batteryCur_sprite, ms_batteryWarnningPic);
            }
            else
            {
                UIResourPath.SetAllSprite(ResourceType.Public, m_batteryCur_sprite, ms_batteryPic);
            }
            m_batteryCur_sprite.fillAmount = ms_batteryRemaining;
            //电池充电
            if (m_batteryCharging_sprite != null)
            {
                // The charging icon is refreshed only inside the battery branch, so it keeps its
                // Start state if the battery sprite was not found.
                bool isCharging = PlatformHelper.MobileInfoInterface.GetBatteryCharging();
                UIResourPath.SetAllSprite(ResourceType.Public, m_batteryCharging_sprite, ms_batteryChargingPic);
                m_batteryCharging_sprite.enabled = isCharging;
            }
        }
       //同步时间
       if(m_serverTime_label !=null)
        {
            // Takes the time from GameTime rather than the device clock, formatted as 24-hour
            // hours and minutes.
            DateTime time = GameTime.GetCurDateTime;
            string timestr = time.ToString("HH:mm");
            m_serverTime_label.text = timestr;
        }
       //同步ping
       if(m_pingDelay_sprite !=null)
        {
            int networkDelay = SimpleNetDelay.Instance.heartBeaterBasedNetDelay;
            // The delay is scaled to 0–1: under 300 ms shows green and under 600 ms yellow, with
            // anything else red. 450 ms gives 0.45 and yellow, and anything above 1000 ms clamps
            // to 1 and shows red.
            ms_averageDelay = Mathf.Clamp(networkDelay / 1000f, 0f, 1f);
            Color pingColor=Color.white;
            if (ms_averageDelay < 0.3f)
            {
                pingColor = Ping_Color_Green;
            }
            else if (ms_averageDelay < 0.6f)
            {
                pingColor = Ping_Color_Yellow;
            }
            else
            {
                pingColor = Ping_Color_Red;
            }
            m_pingDelay_sprite.color = pingColor;
        }
    }
  
}
