#region 模块信息
/*************************************************************************************
   * 文件名称：        ArenaWaitingPanel.cs
   * 文件描述：        跨服竞技场准备界面
   * 创建时间：        2016/6/22 10:10:26
   **************************************************************************************/
#endregion
using Common;
using UnityEngine;

/// <summary>
/// Shows the countdown screen before a cross-server arena battle. Open creates or reactivates the
/// scene, and SetInfo stores the end moment in unscaled time, so the game's time scale does not
/// affect the countdown. Update works only when autoClose is set: it shows the whole seconds left
/// and closes the scene once the end moment has passed. Without autoClose, the label stays empty as
/// set in Awake, and the panel stays open until Close is called.
/// </summary>
public class ArenaWaitingPanel : UIScene
{
    #region Constants
    #endregion
    #region Variables
    private UILabel m_timeLab;
    private float m_endTime;

    private bool autoClose;
    #endregion

    #region public Method
    /// <summary>
    /// 打开界面
    /// </summary>
    /// <param name="waitTime"></param>
    /// <param name="autoClose"></param>
    public static ArenaWaitingPanel Open(float waitTime, bool autoClose)
    {
        var instance = Singleton<UIManager>.Instance.FindUISceneByType<ArenaWaitingPanel>();
        if (instance == null)
        {
            instance = Singleton<UIManager>.Instance.OpenScene<ArenaWaitingPanel>("UI/Panel/CrossServerArena/ArenaWaitingPanel", true, true, true);
        }
        else
        {
            instance.gameObject.SetActive(true);
        }
        instance.SetInfo(waitTime, autoClose);
        return instance;
    }
    #endregion
    #region Functions
    private void Awake()
    {
        m_timeLab = transform.FindChild("Time").GetComponent<UILabel>();
        m_timeLab.text = string.Empty;
    }
    private void SetInfo(float waitTime, bool autoClose)
    {
        // For example, a waitTime of 5 at unscaledTime 100 gives an end moment of 105.
        m_endTime = waitTime + Time.unscaledTime;
        this.autoClose = autoClose;
    }
    private void Update()
    {
        if (autoClose)
        {
            if (m_endTime < Time.unscaledTime)
            {
                Singleton<UIManager>.Instance.CloseScene(this);
            }
            else
            {
                // The value is truncated, for example 3.9 seconds left is shown as "3".
                m_timeLab.text = ((int)(m_endTime - Time.unscaledTime)).ToString();
            }
        }
    }
    /// <summary>
    /// 关闭界面
    /// </summary>
    public static void Close()
    {
        var instance = Singleton<UIManager>.Instance.FindUISceneByType<ArenaWaitingPanel>();
        if (instance != null)
            Singleton<UIManager>.Instance.CloseScene(instance);
    }
    #endregion
}
