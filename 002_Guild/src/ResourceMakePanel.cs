/*
 * Top-level crafting window with four tab pages: items, equipment, runes and artifacts, each a
 * component on a child of Content. Open reuses or opens the scene, OpenWithRune also selects the
 * rune tab, and Close shuts it. Awake shows each tab button only when its menu is active. The item
 * page is attached at once and the others on their first click. A coroutine then places the
 * buttons and may switch to runes. UpdatePrompt, called after a successful craft, redraws the
 * matching page's detail and every created page's list markers.
 */
using Locale;
using Common;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UniScene;
using Network.Messages;
using Database;

public class ResourceMakePanel : UIScene
{
    Transform offsetTrs, contentTrs;

    /// <summary>
    /// Tab pages stay null until attached, and UpdatePrompt skips a null page.
    /// </summary>
    MakeItemsPanel m_makeItemsPanel;
    MakeEquipsPanel m_makeEquipsPanel;
    MakeRunesPanel m_makeRunesPanel;
    MadeaArtifactPanel m_madeaArtifactPanel;
    /// <summary>
    /// Deferred request to show the rune tab once a newly created panel has finished its layout.
    /// </summary>
    bool needGotoRune;

    /// <summary>
    /// Returns the existing scene, made active again, or opens it from its prefab path.
    /// </summary>
    public static ResourceMakePanel Open()
    {
        var p = Singleton<UIManager>.Instance.FindUISceneByType<ResourceMakePanel>();
        if (p == null)
        {
            p = Singleton<UIManager>.Instance.OpenScene<ResourceMakePanel>("UI/Panel/ResExchangePanel/ResourceMakePanel");
        }
        else
        {
            p.gameObject.SetActive(true);
        }

        return p;
    }
    /// <summary>
    /// The flag is read by CheckMakeEquipsOpen two frames after Awake, so it must be set before
    /// then. A panel that already exists switches to the rune tab at once.
    /// </summary>
    public static ResourceMakePanel OpenWithRune()
    {
        // Existence must be checked before Open, because Open creates the panel when it is
        // missing.
        bool existed = Singleton<UIManager>.Instance.FindUISceneByType<ResourceMakePanel>() != null;
        var p = Open();
        if (existed)
        {
            p.offsetTrs.FindChild("SwitchButton/MakeRunes").GetComponent<UIToggle>().SetValue(true);
            p.OnMakeRunesClick(null);
        }
        else
        {
            p.needGotoRune = true;
        }
        return p;
    }
    public static void Close()
    {
        var p = Singleton<UIManager>.Instance.FindUISceneByType<ResourceMakePanel>();
        if (p != null)
        {
            Singleton<UIManager>.Instance.CloseScene(p);
        }
    }

    /// <summary>
    /// InitComponent starts the layout coroutine, whose button lookups rely on offsetTrs and
    /// contentTrs set here.
    /// </summary>
    void Awake()
    {
        offsetTrs = transform.FindChild("Anchor/Offset");
        contentTrs = offsetTrs.FindChild("Content");

        InitComponent();

        UIEventListener.Get(offsetTrs.FindChild("CloseButton").gameObject).onClick = (GameObject _go) =>
        {
            Singleton<UIManager>.Instance.CloseScene(this);
        };
    }

    void InitComponent()
    {
        Transform switchButtons = offsetTrs.FindChild("SwitchButton");

        Transform tsItem = switchButtons.FindChild("MakeItems");
        tsItem.gameObject.SetActive(MainMenuPanel.IsMenuActive(TMenuType.ResourceMake_Item));
        // The item page is the only page attached before any tab click; the other three are
        // created in their click handlers.
        m_makeItemsPanel = UnityUtils.RequireComponent<MakeItemsPanel>(contentTrs.FindChild("MakeItems").gameObject);

        Transform tsEqui = switchButtons.FindChild("MakeEquips");
        tsEqui.gameObject.SetActive(MainMenuPanel.IsMenuActive(TMenuType.ResourceMake_Equip));
        // Only the first click attaches the page; later clicks find the field already set.
        UIEventListener.Get(tsEqui.gameObject).onClick = (GameObject _go) =>
        {
            if (m_makeEquipsPanel == null)
            {
                m_makeEquipsPanel = UnityUtils.RequireComponent<MakeEquipsPanel>(contentTrs.FindChild("MakeEquips").gameObject);
            }
        };

        Transform tsMadeaArtifact = switchButtons.FindChild("MadeaArtifact");
        tsMadeaArtifact.gameObject.SetActive(MainMenuPanel.IsMenuActive(TMenuType.MadeaArtifact));
        UIEventListener.Get(tsMadeaArtifact.gameObject).onClick = (GameObject _go) =>
        {
            if (m_madeaArtifactPanel == null)
            {
                m_madeaArtifactPanel = UnityUtils.RequireComponent<MadeaArtifactPanel>(contentTrs.FindChild("MadeaArtifact").gameObject);
            }
        };

        Transform tsRunes = switchButtons.FindChild("MakeRunes");
        tsRunes.gameObject.SetActive(MainMenuPanel.IsMenuActive(TMenuType.Rune));
        // Runes use the named method OnMakeRunesClick so the coroutine and OpenWithRune can open
        // the page without a click.
        UIEventListener.Get(tsRunes.gameObject).onClick = OnMakeRunesClick;

        StartCoroutine(CheckMakeEquipsOpen());
    }

    /// <summary>
    /// Waits two end-of-frame points before reading menu states, then places the artifact button by
    /// which other tabs are active. For example, with runes active it sits 185 units right of the
    /// rune button. With items and equipment active but not runes, it takes the rune button's
    /// place. With none of the three active, it goes to a fixed position.
    /// </summary>
    IEnumerator CheckMakeEquipsOpen()
    {
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        if (!MainMenuPanel.IsMenuActive(TMenuType.Rune) && !MainMenuPanel.IsMenuActive(TMenuType.ResourceMake_Equip) && !MainMenuPanel.IsMenuActive(TMenuType.ResourceMake_Item))
        {
            Transform transMakeArtifact = offsetTrs.FindChild("SwitchButton/MadeaArtifact");
            transMakeArtifact.localPosition = new Vector3(-2, 77, 0);
        }
        else if (!MainMenuPanel.IsMenuActive(TMenuType.Rune) && MainMenuPanel.IsMenuActive(TMenuType.ResourceMake_Item) && MainMenuPanel.IsMenuActive(TMenuType.ResourceMake_Equip))
        {
            Transform transMakeRunes = offsetTrs.FindChild("SwitchButton/MakeRunes");
            Transform transMakeArtifact = offsetTrs.FindChild("SwitchButton/MadeaArtifact");
            transMakeArtifact.localPosition = transMakeRunes.localPosition;
        }
        else if (!MainMenuPanel.IsMenuActive(TMenuType.Rune) && !MainMenuPanel.IsMenuActive(TMenuType.ResourceMake_Item) && MainMenuPanel.IsMenuActive(TMenuType.ResourceMake_Equip))
        {
            Transform transMakeEquips = offsetTrs.FindChild("SwitchButton/MakeEquips");
            Transform transMakeArtifact = offsetTrs.FindChild("SwitchButton/MadeaArtifact");
            transMakeArtifact.localPosition = new Vector3(transMakeEquips.localPosition.x + 185, transMakeEquips.localPosition.y, 0);
        }
        else if (!MainMenuPanel.IsMenuActive(TMenuType.Rune) && MainMenuPanel.IsMenuActive(TMenuType.ResourceMake_Item) && !MainMenuPanel.IsMenuActive(TMenuType.ResourceMake_Equip))
        {
            Transform transMakeEquips = offsetTrs.FindChild("SwitchButton/MakeEquips");
            Transform transMakeArtifact = offsetTrs.FindChild("SwitchButton/MadeaArtifact");
            transMakeArtifact.localPosition = transMakeEquips.localPosition;
        }
        else if (MainMenuPanel.IsMenuActive(TMenuType.Rune))
        {
            Transform transMakeRunes = offsetTrs.FindChild("SwitchButton/MakeRunes");
            Transform transMakeArtifact = offsetTrs.FindChild("SwitchButton/MadeaArtifact");
            transMakeArtifact.localPosition = new Vector3(transMakeRunes.localPosition.x + 185, transMakeRunes.localPosition.y, 0);
        }

        // Without the equipment tab, the rune button is moved to that fixed position and the rune
        // page is opened, and needGotoRune is not read. Otherwise the deferred request is consumed
        // and cleared.
        if (!MainMenuPanel.IsMenuActive(TMenuType.ResourceMake_Equip))
        {
            Transform transMakeRunes = offsetTrs.FindChild("SwitchButton/MakeRunes");
            transMakeRunes.localPosition = new Vector3(-2, 77, 0);

            transMakeRunes.GetComponent<UIToggle>().SetValue(true);
            OnMakeRunesClick(null);
        }
        else if (needGotoRune)
        {
            needGotoRune = false;
            Transform transMakeRunes = offsetTrs.FindChild("SwitchButton/MakeRunes");
            transMakeRunes.GetComponent<UIToggle>().SetValue(true);
            OnMakeRunesClick(null);
        }
    }

    /// <summary>
    /// Attaches the rune page on first use. The go argument is not read, so callers in code pass
    /// null.
    /// </summary>
    void OnMakeRunesClick(GameObject go)
    {
        if (m_makeRunesPanel == null)
        {
            m_makeRunesPanel = UnityUtils.RequireComponent<MakeRunesPanel>(contentTrs.FindChild("MakeRunes").gameObject);
        }
    }

    /// <summary>
    /// The page matching the recipe's sourceType redraws its detail only if it shows that recipe.
    /// Then every page that exists refreshes all of its row markers, whatever the source type.
    /// </summary>
    public void UpdatePrompt(int id)
    {
        ItemTinker info = ItemTinker.Get(id);
        if (info != null)
        {
            if (info.sourceType == TinkerConstData.NEWTINKRE_SOURCETYPE_ITEM)
            {//物品

                if (m_makeItemsPanel != null)
                {
                    m_makeItemsPanel.UpdatePrompt(info);
                }
            }
            else if (info.sourceType == TinkerConstData.NEWTINKRE_SOURCETYPE_EQUIP)
            {//装备

                if (m_makeEquipsPanel != null)
                {
                    m_makeEquipsPanel.UpdatePrompt(info);
                }
            }
            else if (info.sourceType == TinkerConstData.NEWTINKRE_SOURCETYPE_RUNE)
            {//符文

                if (m_makeRunesPanel != null)
                {
                    m_makeRunesPanel.UpdatePrompt(info);
                }
            }
            else if (info.sourceType == TinkerConstData.NEWTINKRE_SOURCETYPE_ARTIFACT)
            {//神器

                if (m_madeaArtifactPanel != null)
                {
                    m_madeaArtifactPanel.UpdatePrompt(info);
                }
            }

            if (m_makeItemsPanel != null)
            {
                m_makeItemsPanel.UpdateAllItemPrompt();
            }
            if (m_makeEquipsPanel != null)
            {
                m_makeEquipsPanel.UpdateAllItemPrompt();
            }
            if (m_makeRunesPanel != null)
            {
                m_makeRunesPanel.UpdateAllItemPrompt();
            }
            if (m_madeaArtifactPanel != null)
            {
                m_madeaArtifactPanel.UpdateAllItemPrompt();
            }
        }
    }

    protected override void OnPreDestroy()
    {
    }
}
