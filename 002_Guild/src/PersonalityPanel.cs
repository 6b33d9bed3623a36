using System.Collections.Generic;
using Common;
using Network.Messages;
using UnityEngine;

/// <summary>
/// The player's personality page: the praises the player got, the player's own tags, the
/// impressions friends left (newest first, as PersonalityPanelLogic keeps them) and the path of
/// the photo picked on the device (no message of this client uploads a photo).
/// </summary>
public class PersonalityPanel : UIScene
{
    readonly List<ImpressionInfo> m_tags = new List<ImpressionInfo>();
    readonly List<ImpressionInfo> m_impressions = new List<ImpressionInfo>();

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
        PersonalityPanelLogic logic = Singleton<PanelLogicManager>.Instance.personalityPanelLogic;
        List<ImpressionInfo> tags = PersonalityPanelLogic.StringToImpressionInfo(logic.tags);
        if (tags != null)
        {
            m_tags.AddRange(tags);
        }

        if (logic.impressions != null)
        {
            m_impressions.AddRange(logic.impressions);
        }

        PaiseNum(logic.praiseNum);
        ShowRows(true);
        ShowRows(false);
    }

    /// <summary>Shows the number of praises.</summary>
    public void PaiseNum(uint num)
    {
        transform.Find("PraiseNum").GetComponent<UILabel>().text = num.ToString();
    }

    /// <summary>Puts a tag or an impression at the front of its list.</summary>
    public void AddTags(TagType type, ImpressionInfo info)
    {
        bool isTag = type == TagType.Tag;
        if (info == null)
        {
            return;
        }

        (isTag ? m_tags : m_impressions).Insert(0, info);
        ShowRows(isTag);
    }

    /// <summary>Removes the tag or the impression at index from its list.</summary>
    public void DeleteTags(TagType type, int index)
    {
        bool isTag = type == TagType.Tag;
        List<ImpressionInfo> list = isTag ? m_tags : m_impressions;
        if (index < 0 || index >= list.Count)
        {
            return;
        }

        list.RemoveAt(index);
        ShowRows(isTag);
    }

    /// <summary>Shows the path of the photo the device picked.</summary>
    public void GetPictureDone(string filePath)
    {
        transform.Find("PhotoPath").GetComponent<UILabel>().text = filePath;
    }

    /// <summary>
    /// One row per tag (under Tags) or impression (under Impressions), cloned from the list's
    /// hidden template row, showing its text.
    /// </summary>
    void ShowRows(bool isTag)
    {
        string templateName = isTag ? "Tag" : "Impression";
        List<ImpressionInfo> entries = isTag ? m_tags : m_impressions;
        Transform list = transform.Find(isTag ? "Tags" : "Impressions");
        List<Transform> rows = UIHelps.MakeRows(list, list.Find(templateName).gameObject, entries.Count);
        for (int i = 0; i < rows.Count; i++)
        {
            rows[i].name = templateName;
            rows[i].GetComponent<UILabel>().text = entries[i].m_impression;
        }
    }
}
