using System;
using Common;
using UnityEngine;

/// <summary>
/// The main screen: the left bar (MainLeft, under Left), the activity bar (ActivityPanel, under
/// TopRight/ActivityOffset), the top bar (Top) and a button for a passing activity
/// (TopRight/TempActivity).
/// </summary>
public class MainPanel : UIScene
{
    public MainLeft m_mainLeft;
    public ActivityPanel m_activity;

    /// <summary>Another name for m_activity.</summary>
    public ActivityPanel activityPanel
    {
        get { return m_activity; }
    }

    void Awake()
    {
        m_mainLeft = transform.Find("Left").GetComponent<MainLeft>();
        m_activity = transform.Find("TopRight/ActivityOffset").GetComponent<ActivityPanel>();
        transform.Find("TopRight/TempActivity").gameObject.SetActive(false);
    }

    /// <summary>
    /// The bars' signal handlers go with the screen, however it goes: closed, or with the UI root
    /// when the game ends.
    /// </summary>
    void OnDestroy()
    {
        m_mainLeft.Destroy();
        m_activity.Destroy();
    }

    /// <summary>During a wedding only the ceremony's own overlay stands beside the main screen: its bars are hidden.</summary>
    public void SetWeddingUI(bool isWedding)
    {
        SetBarsActive(!isWedding, !isWedding);
    }

    /// <summary>Hides the bars in cross-server maps; the left bar (and its team button) stays in the demon-hunt map.</summary>
    public void SetCrossMainPanelShow(bool toHide, bool isFumo)
    {
        SetBarsActive(!toHide, !toHide || isFumo);
    }

    void SetBarsActive(bool show, bool showLeft)
    {
        transform.Find("TopRight/ActivityOffset/MenuTwo").gameObject.SetActive(show);
        transform.Find("Top").gameObject.SetActive(show);
        m_mainLeft.gameObject.SetActive(showLeft);
    }

    /// <summary>Shows the passing activity's button with its text and icon; a click runs action.</summary>
    public static void SetTempActivityBtn(string text, string texName, Action action)
    {
        MainPanel panel = UIManager.Instance.FindUISceneByType<MainPanel>();
        if (panel == null)
        {
            return;
        }

        Transform btn = panel.transform.Find("TopRight/TempActivity");
        btn.gameObject.SetActive(true);
        btn.Find("Label").GetComponent<UILabel>().text = text;
        btn.Find("Icon").GetComponent<UISprite>().spriteName = texName;
        UIEventListener.Get(btn.gameObject).onClick = go => action();
    }

    public static void HideTempActivityBtn()
    {
        MainPanel panel = UIManager.Instance.FindUISceneByType<MainPanel>();
        if (panel != null)
        {
            panel.transform.Find("TopRight/TempActivity").gameObject.SetActive(false);
        }
    }
}
