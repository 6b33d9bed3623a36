/*
 * Keeps the role's refine level for each equipment slot, filled from server messages, and answers
 * level, name and bonus queries from that list and the EquipIntensify table. Initialize binds both
 * refine messages to the OnNetMessage overloads, and Uninitialize disposes that binding and starts
 * an empty list. GS2U_EquipRefineInfo updates each slot through OnRefiningResult and then redraws
 * the refining page if ImprovePanel is open. A one-key result goes to that page when it is open;
 * otherwise the levels are updated here.
 */
using System.Collections.Generic;
using Common;
using Database;
using Locale;
using Network;
using Network.Messages;

/// <summary>
/// The refine levels of the role's eight equipment slots (GS2U_EquipRefineInfo) and what each
/// level gives (EquipIntensify); it shows refining results on the open EquipRefiningPanel.
/// </summary>
public class EquipRefiningManager : Singleton<EquipRefiningManager>
{
    /// <summary>The slots' names, by slot (0 to 7).</summary>
    static readonly TextDef[] m_partNames =
    {
        TextDef.goods_weapon, TextDef.goods_offhand, TextDef.goods_helmet, TextDef.goods_breastplate,
        TextDef.goods_trousers, TextDef.goods_boot, TextDef.goods_neckace, TextDef.goods_ring,
    };

    /// <summary>
    /// Holds at most one entry per slot type, because OnRefiningResult updates a found entry in
    /// place. A slot without an entry counts as level 0.
    /// </summary>
    public List<EquipRefineInfo> equipRefines = new List<EquipRefineInfo>();
    public bool isShowOnekeyEquipRefiningResultPanel = true;

    /// <summary>Shows the one-key refining results again (the player can switch them off).</summary>
    public void ResetShowOnekeyEquipRefiningResultPanel()
    {
        isShowOnekeyEquipRefiningResultPanel = true;
    }
    NetMessageReg m_msgReg;

    /// <summary>The highest refine level (EquipIntensify's last).</summary>
    public int maxLevel
    {
        get
        {
            List<int> levels = EquipIntensify.GetKeys();
            // Takes the last key in the order GetKeys lists them; with no rows the highest level
            // is 0.
            return levels.Count == 0 ? 0 : levels[levels.Count - 1];
        }
    }

    public override void Initialize()
    {
        m_msgReg = new NetMessageReg(
            NetMessageReg.Bind<GS2U_EquipRefineInfo>(OnNetMessage),
            NetMessageReg.Bind<GS2U_EquipRefineResultOneKey>(OnNetMessage));
    }

    public override void Uninitialize()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
        }

        m_msgReg = null;
        // A new list rather than Clear, so a list obtained earlier keeps its old entries.
        equipRefines = new List<EquipRefineInfo>();
    }

    void OnNetMessage(GS2U_EquipRefineInfo msg)
    {
        // A null list in the message updates no level but still refreshes the open page.
        foreach (EquipRefineInfo info in msg.m_refines ?? new List<EquipRefineInfo>())
        {
            OnRefiningResult(info.m_type, info.m_level);
        }

        EquipRefiningPanel panel = OpenPanel;
        if (panel != null)
        {
            panel.UpdatePanel();
        }
    }

    void OnNetMessage(GS2U_EquipRefineResultOneKey msg)
    {
        EquipRefiningPanel panel = OpenPanel;
        if (panel != null)
        {
            panel.ShowOneKeyImprovePanel(msg);
            panel.UpdatePanel();
        }
        else if (msg.m_code == PelnoTra.LPersistentData.playerCode && msg.m_typeList != null)
        {
            foreach (byte type in msg.m_typeList)
            {
                OnRefiningResult(type, msg.m_levelNew);
            }
        }
    }

    /// <summary>The refining page of the open ImprovePanel, or null.</summary>
    static EquipRefiningPanel OpenPanel
    {
        get
        {
            ImprovePanel improve = UIManager.Instance.FindUISceneByType<ImprovePanel>();
            return improve == null ? null : improve.equipRefiningPanel;
        }
    }

    public int GetLevelByType(int type)
    {
        EquipRefineInfo info = equipRefines.Find(r => r.m_type == type);
        return info == null ? 0 : info.m_level;
    }

    /// <summary>The lowest level of the eight slots.</summary>
    public int GetLowestLevel()
    {
        int lowest = int.MaxValue;
        // Runs over the eight slots of m_partNames, so the result is never int.MaxValue. For
        // example, levels 5 and 3 on slots 0 and 1, with no entries for the rest, give 0.
        for (int type = 0; type < m_partNames.Length; type++)
        {
            lowest = System.Math.Min(lowest, GetLevelByType(type));
        }

        return lowest;
    }

    public void OnRefiningResult(byte type, byte level)
    {
        EquipRefineInfo info = equipRefines.Find(r => r.m_type == type);
        if (info == null)
        {
            equipRefines.Add(new EquipRefineInfo { m_type = type, m_level = level });
        }
        else
        {
            info.m_level = level;
        }
    }

    public string GetImproveNamebyType(int type)
    {
        return type >= 0 && type < m_partNames.Length ? TextManager.GetText_S(m_partNames[type]) : string.Empty;
    }

    /// <summary>What a level gives a slot (8: all slots at that level) for a career; null for nothing.</summary>
    public TProperty[] GetBonusInfoByType(int level, int career, int type)
    {
        EquipIntensify row = EquipIntensify.Get(level);
        if (row == null)
        {
            return null;
        }

        var list = new List<TProperty>();
        for (int i = 0; i < row.bonus.GetArrayCount(); i++)
        {
            DataTable b = row.bonus.GetTable(i);
            // Each bonus row is slot type, property id, value, career, and career 0 fits every
            // career. At level 5 for career 2 and type 8, a row 8,101,50,0 is kept and a row
            // 8,102,30,3 is skipped.
            if (b.GetInteger(0) == type && (b.GetInteger(3) == 0 || b.GetInteger(3) == career))
            {
                list.Add(new TProperty { id = b.GetInteger(1), value = (float)b.GetNumber(2) });
            }
        }
        return list.Count == 0 ? null : list.ToArray();
    }
}
