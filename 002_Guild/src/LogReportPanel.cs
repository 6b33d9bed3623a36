/*
 * Lists the most recent log directories as checkable rows and sends the files of the checked ones.
 * Open reuses an existing panel or opens a new one from the prefab. Awake wires the Close and
 * Submit buttons and starts InitLogs, which waits for the directory list and then adds one LogItem
 * row for each of the last KMaxLog entries. OnSubmit reads the top-level files of each checked
 * directory, passes their text to CrashReporter and LogUploader, shows a prompt and closes the
 * panel. Rows start checked, and clicking a row toggles it.
 */
using System.Collections;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using Locale;

class LogReportPanel : UIScene
{
    /// <summary>
    /// Filled by InitLogs in directory-list order; OnSubmit scans it for rows whose selected flag
    /// is set.
    /// </summary>
    private List<LogItem> m_logs = new List<LogItem>();

    /// <summary>
    /// Only the tail of the directory list gets rows: with 8 directories and a limit of 5, indexes
    /// 3 to 7 are shown.
    /// </summary>
    public static int KMaxLog = 5;

    /// <summary>
    /// Root that each row's directory name is appended to when OnSubmit lists files.
    /// </summary>
    public static string KLogPath = Common.FileUtils.WritablePath + "/Log";

    /// <summary>
    /// Reactivates an existing panel if one is found, so repeated calls do not stack copies of the
    /// scene.
    /// </summary>
    public static LogReportPanel Open()
    {
        LogReportPanel panel = Singleton<Common.UIManager>.Instance.FindUISceneByType<LogReportPanel>();
        if (panel == null)
        {
            panel = Singleton<Common.UIManager>.Instance.OpenScene<LogReportPanel>("UI/Panel/LogReport/LogReport", true, true, true);
        }
        else
        {
            panel.gameObject.SetActive(true);
        }

        return panel;
    }

    public static void Close()
    {
        // Does nothing when no panel is open; otherwise closes through the same path as the close
        // button.
        LogReportPanel panel = Singleton<Common.UIManager>.Instance.FindUISceneByType<LogReportPanel>();
        if (panel != null)
        {
            panel.OnClose(null);
        }
    }

    void Awake()
    {
        ResourcePatch.DoLog("On awake log panel");

        Transform backBtn = transform.FindChild("Anchor/Close");
        // A missing button child is tolerated and simply stays unwired.
        if (backBtn)
        {
            UIEventListener listener = UIEventListener.Get(backBtn.gameObject);
            listener.onClick += OnClose;
        }

        Transform submitBtn = transform.FindChild("Anchor/Submit");
        if (submitBtn)
        {
            UIEventListener listener = UIEventListener.Get(submitBtn.gameObject);
            listener.onClick += OnSubmit;
        }

        // Runs on the shared Common.Root.coro runner rather than on this component.
        Common.Root.coro.StartCoroutine(InitLogs());
    }

    IEnumerator InitLogs()
    {
        List<string> sort_dirs = null;
        bool isLoad = false;
        // Polls every half second until GetLogDirs returns a list. An empty list still ends the
        // wait and produces no rows. The loop yields once more after the list arrives.
        while(!isLoad)
        {
            sort_dirs = LogUploader.GetLogDirs();
            isLoad = (sort_dirs != null);
            yield return new WaitForSeconds(0.5f);
        }

        Transform grid = transform.FindChild("Anchor/List/Grid");
        GameObject prefab = ResourcesManager.sharedInstance.SyncLoadUIAsset<GameObject>(
            "UI/Panel/LogReport/LogItem", null) as GameObject;
        // Yielding a plain object waits a single frame before rows are instantiated.
        yield return prefab;
        
        int i = 0;
        if (sort_dirs.Count > KMaxLog)
        {
            i = sort_dirs.Count - KMaxLog;
        }
        else
        {
            i = 0;
        }
        while (i < sort_dirs.Count)
        {
            GameObject item = NGUITools.AddChild(grid.gameObject, prefab);
            if (item != null)
            {
                item.SetActive(true);
                string strDir = sort_dirs[i];
                // Backslashes are normalised so the last "/" marks the final path segment:
                // "logs\run1" becomes "logs/run1", and the row's dir is "run1".
                strDir = strDir.Replace('\\', '/');
                // The item is already active, so LogItem.Awake runs inside AddComponent and finds
                // its label before dir is assigned, letting the setter show the name.
                LogItem script = item.AddComponent<LogItem>();
                script.dir = strDir.Substring(strDir.LastIndexOf("/") + 1);
                m_logs.Add(script);
            }

            i++;
        }
        
        // The grid and scroll view are reset only after every row exists, so the layout accounts
        // for all of them.
        grid.GetComponent<UIGrid>().repositionNow = true;
        grid.parent.GetComponent<UIScrollView>().ResetPosition();
    }

    #region Event
    void OnSubmit(GameObject go)
    {
        // Each checked row's directory is resolved under KLogPath and handled file by file.
        for (int i = 0; i < m_logs.Count; i++)
        {
            if (m_logs[i].selected)
            {
                // Only files directly inside the directory are sent; subfolders are ignored.
                string[] files = Directory.GetFiles(KLogPath + "/" + m_logs[i].dir, "*", SearchOption.TopDirectoryOnly);
                foreach (string file in files)
                {
                    string strMapedFile = file;
                    strMapedFile = strMapedFile.Replace('\\', '/');

                    // Any exception while opening or reading a file skips that file and moves on
                    // to the next one.
                    try
                    {
                        FileStream fileStream = File.Open(strMapedFile,
                            FileMode.Open, FileAccess.Read, FileShare.Read);

                        if (fileStream != null)
                        {
                            StreamReader streamReader = new StreamReader(fileStream, System.Text.Encoding.UTF8);
                            string condition = streamReader.ReadToEnd();
                            // Empty files are not reported.
                            if (condition.Length > 0)
                            {
                                // The report name joins the directory and file names with no
                                // separator: "run1" and "a.txt" give "run1a.txt".
                                CrashReporter.Report("log", condition, m_logs[i].dir + strMapedFile.Substring(strMapedFile.LastIndexOf('/') + 1));
                                LogUploader.LogHandler(PlatformHelper.SoftID.id + "_log", condition, LogType.Assert);
                            }
                            streamReader.Close();
                            fileStream.Close();
                        }
                    }
                    catch (System.Exception)
                    { }
                }
            }
        }

        // The prompt appears whether or not any row was checked or any file was sent.
        Singleton<SinglePanelMgr>.Instance.MessagePanel(
            MsgType.SystemPrompt,
            TextManager.GetText_S(TextDef.tip_send_log),
            null,
            null,
            0,
            MsgPriority.Low,
            true);

        OnClose(null);
    }

    void OnClose(GameObject go)
    {
        Singleton<Common.UIManager>.Instance.CloseScene(this, true);
    }
    #endregion

    class LogItem : MonoBehaviour
    {
        private UILabel m_label;

        private string m_dir = string.Empty;
        /// <summary>
        /// Rows default to checked, so Submit sends every listed directory unless the user unchecks
        /// some.
        /// </summary>
        private bool m_selected = true;

        void Awake()
        {
            var listener = UIEventListener.Get(gameObject);
            listener.onClick += OnSelectItem;

            // Requires a "Name" child with a UILabel; the dir setter writes to it.
            m_label = transform.FindChild("Name").GetComponent<UILabel>();
            UpdateUI();
        }

        void UpdateUI()
        {
            // The visibility of the "Check/Sel" mark mirrors m_selected.
            Transform sel = transform.FindChild("Check/Sel");
            if (sel)
            {
                sel.gameObject.SetActive(m_selected);
            }
        }

        void OnSelectItem(GameObject go)
        {
            // Goes through the property so the check mark refreshes along with the flag.
            selected = !m_selected;
        }

        #region Property
        public string dir
        {
            get { return m_dir; }
            set 
            {
                m_dir = value;
                // The label is updated only if Awake has already found it.
                if (m_label)
                {
                    m_label.text = dir; 
                }
            }
        } 

        public bool selected
        {
            get { return m_selected; }
            set 
            {
                m_selected = value;
                // Every assignment refreshes the check mark, even when the value is unchanged.
                UpdateUI();
            }
        }
        #endregion
    }
}
