/*
 * Holds the local player's personality profile: praise count, self-chosen tags, impressions left
 * by others, four base-info strings, a photo, and a timed waiting period. Server data enters
 * through PersonalityInit, InitLoadingPhoto and AddImpressionToMe, while pending edits are staged
 * in the reading fields and committed only by the matching result calls (UpLoadingPhotoResult,
 * AddTagResult, BaseInfoChange). Each change is forwarded to the PersonalityPanel, and for praise
 * also the KingAttributePanel, when one is open. EnterToLoginInitData clears the state and loads
 * the waiting duration from config, and BackToLoginClearData only clears.
 */
using System;
using System.Collections.Generic;
using Network.Messages;
using Network;
using UnityEngine;

public class PersonalityPanelLogic
{
	private const int m_tagNumMax = 12;
	private const int m_impressionsNumMax = 50;
	public static int picMaxLength = 4000000;
    public static int picEveryMaxLength = 10000;
	
	/// <summary>
	/// 每小时的分钟数
	/// </summary>
  	private const uint m_oneHourMinutes = 60;
    /// <summary>
    /// 每天的分钟数
    /// </summary>
    private const uint m_oneDayMinutes = 1440;
    /// <summary>
    /// 每周的分钟数
    /// </summary>
    private const uint m_oneWeekMinutes = 10080;
    /// <summary>
    /// 每月的分钟数
    /// </summary>
    private const uint m_oneMonthMinutes = 43200;
    /// <summary>
    /// 每年的分钟段
    /// </summary>
    private const uint m_oneYearMinutes = 15678000;
	/// <summary>
	/// 一分钟的秒数
	/// </summary>
    private const int m_oneMinutesOfSeconds = 60;
	
	/// <summary>
	/// Remaining waiting hours as floor((server time - start) / 3600) taken from the configured
	/// length: with 24 configured and 5.5 hours elapsed the result is 24 - 5 = 19. Once the elapsed
	/// hours reach the configured length the start time is reset to 0, so later reads return 0 at
	/// once.
	/// </summary>
	public int waitingHour
	{
		get
		{
			if(m_beginWaitingTime>0)
			{
				int hour = (int)Math.Floor((GameTime.GetCurServeTime-m_beginWaitingTime)/3600f);
				if(hour<0)
					hour = 0;
				if(m_confEffectiveHour<=hour)
				{
					m_waitingHour = 0;
					m_beginWaitingTime = 0;
				}
				else
				{
					m_waitingHour = m_confEffectiveHour - hour;
				}
			    
			}
			else
			{
				m_waitingHour = 0;
			}
			
			return m_waitingHour;
		}
	}

	public string[] baseInfo
	{
		get
		{
			return m_baseInfo;
		}
	}

    private byte[] m_picData;

    private string[] m_baseInfo = new string[4];

	/// <summary>
	/// Staged base-info values in the same slot order as m_baseInfo; BaseInfoChange copies one slot
	/// over.
	/// </summary>
	public string[] m_readingBaseInfo = new string[4];

    public int impressionsNumMax
    {
        get
        {
            return m_impressionsNumMax;
        }
    }

	private uint m_praiseNum;
	public uint praiseNum
	{
		get
		{
			return m_praiseNum;
		}
	}
	
    public byte[] picData
    {
        get
        {
            return m_picData;
        }
    }

	/// <summary>
	/// Reads the shared instance held by PanelLogicManager, not any particular object.
	/// </summary>
	public static bool hasPhoto
	{
		get
		{
			return !(Singleton<PanelLogicManager>.Instance.personalityPanelLogic.picData==null);
		}
	}

	private byte[] m_readingPicData;
	
	public void SetReadingPicData(byte[] data)
	{
		m_readingPicData = data;
	}
	
	private string m_readingTag;
	
	public void SetReadingTagStr(string tag)
	{
		m_readingTag = tag;
	}

	private List<string> m_tags = null;

	public List<string> tags
	{
		get
		{
			return m_tags;
		}
	}

    private List<ImpressionInfo> m_impressions = new List<ImpressionInfo>();

	public List<ImpressionInfo> impressions
	{
		get
		{
			return m_impressions;
		}
	}

	public void EnterToLoginInitData()
	{
		ClearData();
		ReadConf();
	}
	
	private void ReadConf()
	{
		Database.GlobalSetup sb = Database.GlobalSetup.Get("banned");
		if(sb!=null)
		{
			// The waiting length in hours is the first parameter of the "banned" global setup
			// entry.
			m_confEffectiveHour = sb.setpara.Get<int>(0);
		}
	}

	public void BackToLoginClearData()
	{
		ClearData();
	}
	
	private void ClearData()
	{
		m_sectionPic = null;
		m_picData = null;
		m_praiseNum = 0;
		m_tags = null;
		if(m_impressions!=null)
			m_impressions.Clear();
		
		m_readingPicData = null;
		m_readingTag = null;
			
		for(int i = 0;i<m_baseInfo.Length;i++)
		{
			m_baseInfo[i] = null;
		}
		
		for(int i = 0;i<m_readingBaseInfo.Length;i++)
		{
			m_readingBaseInfo[i] = null;
		}
		
		m_beginWaitingTime = 0;
		m_waitingHour = 0;
		m_confEffectiveHour = 0;
	}
	
	public bool IsCanTagSelf()
	{
		// A null tag list counts as empty, so tagging is allowed until 12 tags exist.
		return m_tags==null || m_tags.Count<m_tagNumMax;
	}
	
	/// <summary>
	/// 将String的list转换为自己点赞的类型
	/// </summary>
	/// <param name="str">String.</param>
	public static List<ImpressionInfo> StringToImpressionInfo(List<string> str)
	{
		// Each string gets its list position as m_uid; a null or empty input gives null rather
		// than an empty list.
		List<ImpressionInfo> back = null;
		if(str!=null && str.Count>0)
		{
			back = new List<ImpressionInfo>();
			for(int i = 0;i<str.Count;i++)
			{
				ImpressionInfo tempInfo = new ImpressionInfo();
				tempInfo.m_uid = (ushort)i;
				tempInfo.m_impression = str[i];
				back.Add(tempInfo);
			}
		}
		
		if(back!=null)
			back.TrimExcess();
		
		return back;
	}
	
	public static ImpressionInfo StringToImpressionInfo(string str,int index)
	{
		ImpressionInfo back = null;
		if(str!=null && !string.IsNullOrEmpty(str))
		{
			back = new ImpressionInfo();
			back.m_uid = (ushort)index;
			back.m_impression = str;
		}
		return back;
	}

    public string FriendsImpressDetail(uint uid)
    {
        string impress = null;
        string friendName = Locale.TextManager.GetText_S(421402);
        string str = null;
        uint timer = 0;
        
        if (m_impressions != null)
        {
            for (int i = 0; i < m_impressions.Count; i++)
            {
                if (m_impressions[i].m_uid == uid)
                {
                    str = m_impressions[i].m_impression;
                    // Impression times are stored in minutes, so server seconds are divided by 60
                    // first; a negative age is clamped to 0.
                    int temp = (int)(GameTime.GetCurServeTime/m_oneMinutesOfSeconds - m_impressions[i].m_time);
                    timer = (uint)(temp<=0?0:temp);
					
					FriendInfo tempInfo = Singleton<FriendsManager>.Instance.GetFriendInfo(m_impressions[i].m_friendID);
					if(tempInfo!=null)
						friendName = tempInfo.m_friendName;
                    break;
                }
            }
        }

        // Picks a relative-time text by age in minutes: 90 minutes falls in the hour-to-day
        // bucket. An unknown uid leaves the age at 0 and the text null, so the first bucket is
        // used with the default friend name.
        if (timer < m_oneHourMinutes)
        {
            impress = string.Format(Locale.TextManager.GetText_S(489530), friendName, Locale.TextManager.GetText_S(391236), str);
        }
        else if (timer >= m_oneHourMinutes && timer < m_oneDayMinutes)
        {
            impress = string.Format(Locale.TextManager.GetText_S(489530), friendName, Locale.TextManager.GetText_S(63106), str);
        }
        else if (timer >= m_oneDayMinutes && timer < m_oneWeekMinutes)
        {
            impress = string.Format(Locale.TextManager.GetText_S(489530), friendName, Locale.TextManager.GetText_S(152155), str);
        }
        else if (timer >= m_oneWeekMinutes && timer < m_oneMonthMinutes)
        {
            impress = string.Format(Locale.TextManager.GetText_S(489530), friendName, Locale.TextManager.GetText_S(55759), str);
        }
        else if (timer >= m_oneMonthMinutes && timer < m_oneYearMinutes)
        {
            impress = string.Format(Locale.TextManager.GetText_S(489530), friendName, Locale.TextManager.GetText_S(75825), str);
        }
        else if (timer >= m_oneYearMinutes)
        {
            impress = string.Format(Locale.TextManager.GetText_S(489530), friendName, Locale.TextManager.GetText_S(399937), str);
        }

        return impress;
    }

	/// <summary>
	/// 登录初始化
	/// </summary>
	/// <param name="msg">Message.</param>
	public void PersonalityInit(GS2U_SendPlayerPersonalityInfo msg)
	{
		m_praiseNum = msg.m_praiseNum;
		// The message's lists are kept by reference and trimmed and word-filtered in place.
		m_tags = msg.m_tags;
		
		if(m_tags!=null)
		{
			for(int i = 0;i<m_tags.Count;i++)
			{
				if(!string.IsNullOrEmpty(m_tags[i]))
				{
					m_tags[i] = m_tags[i].Trim();
				}
				m_tags[i] = WordFilter.ReplaceKeyWords(m_tags[i], default(TFilterType));
			}
		}
		
		if(msg.m_impressions!=null)
		{
			for(int i = 0;i<msg.m_impressions.Count;i++)
			{
				if(!string.IsNullOrEmpty(msg.m_impressions[i].m_impression))
				{
					msg.m_impressions[i].m_impression = msg.m_impressions[i].m_impression.Trim();
				}
				msg.m_impressions[i].m_impression = WordFilter.ReplaceKeyWords(msg.m_impressions[i].m_impression, default(TFilterType));
			}
		}
		
		m_impressions =  msg.m_impressions;
		
		if(!string.IsNullOrEmpty(msg.m_birthday))
		{
			msg.m_birthday = msg.m_birthday.Trim();
		}
		if(!string.IsNullOrEmpty(msg.m_location))
		{
			msg.m_location = msg.m_location.Trim();
		}
		if(!string.IsNullOrEmpty(msg.m_starSign))
		{
			msg.m_starSign = msg.m_starSign.Trim();
		}
		if(!string.IsNullOrEmpty(msg.m_sign))
		{
			msg.m_sign = msg.m_sign.Trim();
		}
		
		// Slots are birthday, location, star sign and signature, in that order.
		m_baseInfo[0] =  WordFilter.ReplaceKeyWords(msg.m_birthday, default(TFilterType));
		m_baseInfo[1] =  WordFilter.ReplaceKeyWords(msg.m_location, default(TFilterType));
		m_baseInfo[2] =  WordFilter.ReplaceKeyWords(msg.m_starSign, default(TFilterType));
		m_baseInfo[3] =  WordFilter.ReplaceKeyWords(msg.m_sign, default(TFilterType));
		
		m_beginWaitingTime =  msg.m_forbiddenTime;
	}

	/// <summary>
	/// Per-section photo buffers while a transfer is in progress; null otherwise.
	/// </summary>
	List<byte>[]  m_sectionPic;

	public void InitLoadingPhoto( UpLoadingPhoto msg)
	{
        if (msg.m_sectionNum <=0)
        {
            m_sectionPic = null;
            return;
        }

		// The section buffer is kept across messages while the section count stays the same, until
		// the photo is complete; a count change discards any sections already received.
		if(m_sectionPic==null || m_sectionPic.Length!=msg.m_sectionNum)
		{
			m_sectionPic = new List<byte>[msg.m_sectionNum];
		}
		
		// The result stays null while sections are missing, so m_picData is null until the last
		// one arrives; the buffer is then dropped so the next photo starts fresh.
		m_picData = LinkPhotoData(m_sectionPic,msg);
		if(m_picData!=null)
			m_sectionPic = null;
	}

	/// <summary>
	/// 结合图片数据
	/// </summary>
	public static byte[] LinkPhotoData(List<byte>[] sectionPic,UpLoadingPhoto msg)
	{
		byte[] back = null;
        if (sectionPic != null && msg != null)
		{
			
			// An index out of range is ignored, and a repeated index overwrites the earlier
			// section.
			if(msg.m_sectionIndex>=0&&msg.m_sectionIndex<sectionPic.Length)
			{
				sectionPic[msg.m_sectionIndex] = msg.m_data;
			}
			
			
			// Sections are joined in index order, whatever their arrival order: with three
			// sections arriving as 2, 0, 1 the join happens on the third message.
			if(CheckPhotoComplete(sectionPic))
			{
				List<byte> allMsg =  new List<byte>();
				for(int i =0;i<sectionPic.Length;i++)
				{
					allMsg.AddRange(sectionPic[i]);					
				}
				
				back = allMsg.ToArray();
			}
		}
		
		return back;
	}

	/// <summary>
	/// 检查图片是否完整
	/// </summary>
	/// <returns>The complete.</returns>
	public static bool CheckPhotoComplete(List<byte>[] sectionPic)
	{
		bool result = false;
		if(sectionPic!=null)
		{
			result = true;
			// A zero-length array counts as complete.
			for(int i =0;i<sectionPic.Length;i++)
			{
				if(sectionPic[i]==null)
				{
					result = false;
					break;
				}
			}
		}
		
		return result;
	}

	/// <summary>
	/// 上传照片结果
	/// </summary>
	public void UpLoadingPhotoResult(bool result)
	{
		if(result)
		{
			// Only a staged photo is committed; on failure the old photo stays.
			if(m_readingPicData!=null)
			{
				m_picData = m_readingPicData;
				Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, Locale.TextManager.GetText_S(272791), null,null, 0, MsgPriority.Low, true);
			}
		}

	}

	/// <summary>
	/// Server time the waiting period began; 0 means no wait is active.
	/// </summary>
	private ulong m_beginWaitingTime;
	private int m_waitingHour;
	private int m_confEffectiveHour;
	
	public void BaseInfoChange(int type)
	{
		// type is 1-based: type 1 maps to slot 0 (birthday), type 4 to slot 3 (signature).
		if(type-1<m_baseInfo.Length && type-1>=0)
		{
			m_baseInfo[type-1] = m_readingBaseInfo[type-1];
		}
	}

	public void ChangePraiseNum()
	{
		m_praiseNum++;
		PersonalityPanel panel = Singleton<SinglePanelMgr>.Instance.TryGetPersonalityPanel();
		if(panel!=null)
		{
			panel.PaiseNum(m_praiseNum);
		}
		
		KingAttributePanel king = Singleton<SinglePanelMgr>.Instance.TryGetKingAttributePanel;
		if(king!=null)
		{
			king.PaiseNum(m_praiseNum);
		}
	}

	public void DeleteTag( int index)
	{
		// An out-of-range index is ignored; the panel is told the same index that was removed.
		if(m_tags!=null && m_tags.Count>index && index>=0)
		{
			m_tags.RemoveAt(index);
			PersonalityPanel panel = Singleton<SinglePanelMgr>.Instance.TryGetPersonalityPanel();
			if(panel!=null)
			{
				panel.DeleteTags(TagType.Tag,index);
			}
		}
	}

	public void DeleteImpression( uint uid)
	{
		int    index = FindIndexFromUID(uid);
		// FindIndexFromUID returns -1 for an unknown uid, which makes this a no-op.
		if(m_impressions!=null && m_impressions.Count>index && index>=0)
		{
			m_impressions.RemoveAt(index);
			PersonalityPanel panel = Singleton<SinglePanelMgr>.Instance.TryGetPersonalityPanel();
			if(panel!=null)
			{
				panel.DeleteTags(TagType.Impression,index);
			}
		}
	}

	public void SetWaitingTime(ulong value)
	{
		m_beginWaitingTime = value;
	}

	private int FindIndexFromUID(uint uid)
	{
		int back = -1;
		if(m_impressions!=null)
		{
			for(int i=0;i<m_impressions.Count;i++)
			{
				if(m_impressions[i].m_uid == uid)
				{
					back = i;
					break;
				}
			}
		}

		return back;
	}	

	public void AddTagResult(bool result)
	{
		if(result && !string.IsNullOrEmpty(m_readingTag))
		{
			if(m_tags==null)
			{
				m_tags = new List<string>();
			}
			
			if(m_tags.Count<m_tagNumMax)
			{
				// The new tag goes first, and m_tags is replaced by a new list rather than changed
				// in place. The panel receives it as an ImpressionInfo with uid 0.
				m_tags = AddvalueAtListFirst<string>(m_tags,m_readingTag);
				PersonalityPanel panel = Singleton<SinglePanelMgr>.Instance.TryGetPersonalityPanel();
				if(panel!=null)
				{
					panel.AddTags(TagType.Tag,StringToImpressionInfo(m_readingTag,0));
				}
			}
		}
	}

	/// <summary>
	/// 增加别人对自己的印象
	/// </summary>
	public void AddImpressionToMe(GS2U_GainImpression msg)
	{
		if(m_impressions==null)
		{
			m_impressions = new List<ImpressionInfo>();
		}
		
		PersonalityPanel panel = Singleton<SinglePanelMgr>.Instance.TryGetPersonalityPanel();
		// New impressions are put first, so the last one is dropped at the cap: 50 entries become
		// 49 and then 50 again after the insert.
		if(m_impressions.Count>=m_impressionsNumMax)
		{
			int index = m_impressions.Count - 1;
			m_impressions.RemoveAt(index);
			if(panel!=null)
			{
				panel.DeleteTags(TagType.Impression,index);
			}
		}
		msg.m_impression.m_impression = WordFilter.ReplaceKeyWords(msg.m_impression.m_impression, default(TFilterType));
		m_impressions = AddvalueAtListFirst<ImpressionInfo>(m_impressions,msg.m_impression);
	

		if(panel!=null)
		{
			panel.AddTags(TagType.Impression,msg.m_impression);
		}
		
	}

	/// <summary>
	/// Returns a new list with value first and the old items after it; a null list gives null.
	/// </summary>
	public static List<T> AddvalueAtListFirst<T>(List<T> list,T value)
	{
		List<T> back = null;
		if(list!=null)
		{
			back = new List<T>();
			back.Add(value);
			for(int i = 0;i<list.Count;i++)
			{
				back.Add(list[i]);
			}
		}
		
		return back;
	}

	public void Tick(float delatime)
	{
	
	}

	public static void GetPictureDoneFromLocal(string filePath)
	{
		// Forwards to the panel only when the path equals the device's photo path under
		// string.Compare's default culture-sensitive comparison.
		if(!string.IsNullOrEmpty(filePath) && string.Compare(PlatformHelper.DevicesOperator.photoPath,filePath) == 0)
		{
			PersonalityPanel  panel = Singleton<SinglePanelMgr>.Instance.TryGetPersonalityPanel();
			if(panel!=null)
			{
				panel.GetPictureDone(filePath);
			}
		}
	}
}
