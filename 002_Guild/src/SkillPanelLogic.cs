using System;
using Common;

/// <summary>
/// The skill panel's logic: fills skill descriptions with their data. PanelLogicManager runs its
/// lifecycle hooks, which have nothing to do here (the skill panel is not part of this client).
/// </summary>
public class SkillPanelLogic
{
    public void Initialize()
    {
    }

    public void UnInitialize()
    {
    }

    public void EnterGameCreateMsg()
    {
    }

    public void QuitGameDestoryMsg()
    {
    }

    public void EnterToLoginInitData()
    {
    }

    public void BackToLoginClearData()
    {
    }

    /// <summary>
    /// A skill's description with each {n} replaced by the n-th list of its data at the level:
    /// level 1 takes the first value, and a level past the list takes its last.
    /// </summary>
    public static string NewReplaceString(string info, DataTable skillData, int level)
    {
        if (string.IsNullOrEmpty(info) || skillData == null)
        {
            return info;
        }

        for (int i = 0; i < skillData.GetArrayCount(); i++)
        {
            DataTable values = skillData.GetTable(i);
            if (values == null || values.GetArrayCount() == 0)
            {
                continue;
            }

            int index = Math.Min(Math.Max(level, 1), values.GetArrayCount()) - 1;
            info = info.Replace("{" + i + "}", values.GetNumber(index).ToString());
        }
        return info;
    }
}
