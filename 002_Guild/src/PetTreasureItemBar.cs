/*
 * Displays one pet exploration task row and runs its countdown. SetData stores the task, and Init
 * fills stars, rewards and title, then shows one of three controls according to m_data.m_state: a
 * start button, a timer or a complete button. Init runs from Update until it succeeds. The timer
 * then ticks once per second in Update until the remaining time reaches zero, when the complete
 * button appears. The start button opens StartExploreTreasurePanel, and the complete button sends
 * the task ID to the server.
 */
using System.Timers;
using UnityEngine;
using Network;
using Network.Messages;

public class PetTreasureItemBar : MonoBehaviour
{
    public PetTaskInfo m_data;

    /// <summary>
    /// True while Init still has to run; set in Awake and cleared only when Init reaches its end.
    /// </summary>
    bool m_initComplete = false;

    float m_waitTime = 1f;

    /// <summary>
    /// Time.time at which the next countdown tick is due.
    /// </summary>
    float m_initTime = 0f;
    
    /// <summary>
    /// Remaining seconds; the hour, minute and second fields below hold the same time split for
    /// display.
    /// </summary>
    ulong m_endTime = 0;

    ulong m_hours_0 = 0;

    ulong m_minutes_0 = 0;

    ulong m_seconds_0 = 0;

    UILabel m_CountDown_0;

    GameObject m_completeBtn;

    GameObject m_lastTimeBtn;

    GameObject m_startMissionBtn;

    void Awake()
    {
        m_initComplete = true;

        m_completeBtn = transform.FindChild("complete").gameObject;

        m_lastTimeBtn = transform.FindChild("lastTimeGroup").gameObject;

        m_startMissionBtn = transform.FindChild("BtnDetailed").gameObject;
        UIEventListener.Get(m_startMissionBtn).onClick += OpenChoosePetPanelHandler;
        UIEventListener.Get(m_completeBtn).onClick += btnCompleteMissionHandler;
    }

    void Update()
    {
        if (m_initComplete)
        {
            Init();
        }

        // Ticks at most once per m_waitTime seconds and only while time remains, so CountDown
        // never decrements an unsigned zero.
        if (m_endTime > 0 && m_initTime < Time.time)
        {
            CountDown(ref m_endTime, ref m_hours_0, ref m_minutes_0, ref m_seconds_0, m_CountDown_0);
            m_initTime = Time.time + m_waitTime;
        }
    }

    /// <summary>
    /// update other compent 
    /// </summary>
    public void Init()
    {
        // Early returns keep m_initComplete true, so Update retries every frame until data and its
        // PetTreasure row exist.
        if (null == m_data)
            return;

        Database.PetTreasure pt = Database.PetTreasure.Get((int)m_data.m_taskID);

        if( null == pt )
            return;
        
        // All three state controls are hidden first, then one is shown below.
        m_completeBtn.SetActive(false);
        m_lastTimeBtn.SetActive(false);
        m_startMissionBtn.SetActive(false);

        GameObject starGo = transform.FindChild("starParent").gameObject;
        SetTastStar(pt, starGo);

        
        GameObject itemGo = transform.FindChild("item").gameObject;
        if (pt.bonus != null && pt.bonus.Length > 0)
            SetbonusReward(pt.bonus[0].itemId,pt.bonus[0].itemNum, itemGo);

        UILabel taskTitle = transform.FindChild("0").GetComponent<UILabel>();
        taskTitle.text = pt.name;

        UILabel label = transform.FindChild("1").GetComponent<UILabel>();
        SetFixedReward(pt);
        if (m_data.m_state == 0)
        {
            m_startMissionBtn.SetActive (true);
            // The start button carries the task object itself, and OpenChoosePetPanelHandler casts
            // it back.
            m_startMissionBtn.GetComponent<UIEventListener> ().parameter = m_data;
        }
        else if (m_data.m_state == 1)
        {
            m_CountDown_0 = m_lastTimeBtn.transform.FindChild("lastTime").GetComponent<UILabel>();
            // Splits the remaining seconds; for example, 3725 gives 1 hour, 2 minutes and 5
            // seconds.
            m_hours_0 = m_data.m_leftTime / 3600;
            m_minutes_0 = m_data.m_leftTime % 3600 / 60;
            m_seconds_0 = m_data.m_leftTime % 3600 % 60;
            m_endTime = m_data.m_leftTime;


            m_lastTimeBtn.SetActive(true);
        }
        else
            m_completeBtn.SetActive(true);


        // The complete button carries the task ID, which is read back as uint when clicked.
        m_completeBtn.GetComponent<UIEventListener>().parameter = m_data.m_taskID;

        m_initComplete = false;
    }


    public void SetData(PetTaskInfo data)
    {
        m_data = data;
    }

    void SetTastStar(Database.PetTreasure pt, GameObject star)
    {
        if (star != null)
        {
            for (int child = 0; child < star.transform.childCount; child++)
            {
                // Hides every star, then shows Icon_0 through Icon_type, so type 2 lights three
                // stars, capped at the child count.
                star.transform.FindChild("Icon_" + child).gameObject.SetActive(false);
            }
            for (int child = 0; child <= pt.type && child < star.transform.childCount; child++)
            {
                star.transform.FindChild("Icon_" + child).gameObject.SetActive(true);
            }
        }
    }


    void SetbonusReward(int itemId, int num, GameObject itemParent)
    {
        Database.Item itemData = null;
        GoodGrid itemGrid = null;

        // Only IDs below 30000 are looked up in the Item table; other IDs, or a missing item, add
        // nothing.
        bool isItem = itemId < 30000;
        if (isItem)
        {
            itemData = Database.Item.Get(itemId);
        }
        if (isItem && itemData != null)
        {
            itemGrid = GoodGrid.Create(itemData, num);
        }

        if (itemGrid == null)
            return;

        itemGrid.gameObject.name = itemId.ToString();
        itemGrid.gameObject.SetActive(true);

        UISprite sprite = itemGrid.transform.Find("Icon").GetComponent<UISprite>();
        // Depths layer the cell parts: background and quality at 27, icon at 28, bind mark at 29,
        // count at 35.
        sprite.depth = 28;

        UISprite qualityBG = itemGrid.transform.Find("QualityBG").GetComponent<UISprite>();
        qualityBG.depth = 27;

        itemGrid.sprBind.depth = 29;

        Transform btn = itemGrid.transform.Find("BG");
        UISprite BGsprite = btn.GetComponent<UISprite>();
        BGsprite.depth = 27;

        itemGrid.lbNum.depth = 35;

        Transform transf = itemGrid.transform;
        // The new cell is placed at the slot's origin with neutral rotation and scale, on the
        // slot's layer.
        transf.parent = itemParent.transform;
        transf.localPosition = Vector3.zero;
        transf.localRotation = Quaternion.identity;
        transf.localScale = Vector3.one;
        itemGrid.gameObject.layer = itemParent.layer;
    }

    void SetFixedReward(Database.PetTreasure pt)
    {
        // Fills one slot named item_i for each fixed reward.
        for (int i = 0; i < pt.fixed_0.Length; i++)
        {
            GameObject itemGo = transform.FindChild("item_" + i).gameObject;
            if (itemGo != null)
                SetbonusReward(pt.fixed_0[i].itemId, pt.fixed_0[i].itemNum, itemGo);
        }
    }
    
    /// <summary>
    /// 开始任务
    /// </summary>
    /// <param name="go"></param>
    void OpenChoosePetPanelHandler(GameObject go)
    {
		PetTaskInfo taskInfo = (PetTaskInfo)go.GetComponent<UIEventListener>().parameter;

		// Gives the shared task object an empty pet list before the selection panel opens.
		if (taskInfo.m_petList == null)
			taskInfo.m_petList = new System.Collections.Generic.List<ushort>();

		StartExploreTreasurePanel.Open(taskInfo);
	}
    /// <summary>
    /// 完成任务
    /// </summary>
    /// <param name="go"></param>
    void btnCompleteMissionHandler(GameObject go)
    {
		U2GS_CompletePetTask msg = new U2GS_CompletePetTask ();
		msg.m_taskID = (uint)go.GetComponent<UIEventListener> ().parameter;
		Networker.Instance.SendMessage (msg);
	}

    void CountDown(ref ulong time, ref ulong hours, ref ulong minutes, ref ulong seconds, UILabel textCountdown)
    {
        // Decrements the total and borrows across the fields, so 01:00:00 becomes 00:59:59. When
        // all fields are zero it returns without redrawing.
        time--;
        if (seconds <= 0)
        {
            if (minutes <= 0)
            {
                if (hours <= 0)
                    return;

                hours--;
                minutes = 59;
                seconds = 59;
            }
            else
            {
                minutes--;
                seconds = 59;
            }
        }
        else
            seconds--;

        // Each field is padded to two digits.
        string hours_str = hours >= 10 ? hours.ToString() : "0" + hours;
        string minutes_str = minutes >= 10 ? minutes.ToString() : "0" + minutes;
        string seconds_str = seconds >= 10 ? seconds.ToString() : "0" + seconds;

        string format = "{0}:{1}:{2}";
        textCountdown.text = string.Format(format, hours_str, minutes_str, seconds_str);

        // When the total reaches zero, the timer is swapped for the complete button.
        if (time <= 0)
        {
            m_completeBtn.SetActive(true);
            m_lastTimeBtn.SetActive(false);
        }

    }
}
