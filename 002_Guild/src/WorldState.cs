using Database;
using Game;
using Network;
using Network.Messages;
using PelnoTra;

/// <summary>
/// The world the player is in: the active scene, made anew for each map the server sends the
/// player to (GS2U_EnterMap); null until the first one. As the game's scene loading does, the
/// panel logics (PanelLogicManager) are torn down with the scene left and started with the scene
/// entered, and the daily overlays of the map left are closed and those of the map entered
/// opened (DailyManager.OpenOrCloseTemporaryPanel), before the change is told. The server tells
/// who dies and revives; the local player's death opens RevivalPanel (in battle mode on a guild
/// map).
/// </summary>
public static class WorldState
{
    public static Scene activeScene;
    static NetMessageReg m_msgReg;

    public static void Initialize()
    {
        m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_EnterMap>(OnNetMessage),
            NetMessageReg.Bind<GS2U_PlayerDead>(OnNetMessage),
            NetMessageReg.Bind<GS2U_PlayerRevive>(OnNetMessage));
    }

    public static void Uninitialize()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
        }

        m_msgReg = null;
        if (activeScene != null)
        {
            PanelLogicManager.Instance.Uninitialize();
        }

        activeScene = null;
    }

    static void OnNetMessage(GS2U_EnterMap msg)
    {
        LPersistentData.preMapId = activeScene == null ? 0 : activeScene.mapId;
        if (activeScene != null)
        {
            PanelLogicManager.Instance.Uninitialize();
        }

        Mapsetting left = activeScene == null ? null : Mapsetting.Get(activeScene.mapId);
        activeScene = new Scene(msg.m_mapId);
        PanelLogicManager.Instance.Initialize();
        Mapsetting entered = Mapsetting.Get(msg.m_mapId);
        if (left != null && entered != null)
        {
            Daily.DailyManager.Instance.OpenOrCloseTemporaryPanel(left, entered);
        }

        Sig.scene.emit_ChangeMap(Mapsetting.Get(msg.m_mapId));
        Sig.scene.emit_EnterScene(msg.m_mapId);
    }

    /// <summary>The character of that code: the local player, or one in the scene.</summary>
    static Character Find(ulong code)
    {
        if (activeScene == null)
        {
            return null;
        }

        return code == LPersistentData.playerCode ? activeScene.GetLocalPlayer() : activeScene.Find<Character>(code);
    }

    static void OnNetMessage(GS2U_PlayerDead msg)
    {
        Character character = Find(msg.m_code);
        if (character == null)
        {
            return;
        }

        character.dead = true;
        if (character.IsLocal())
        {
            GameSettingData.Instance.deadInfo = string.IsNullOrEmpty(msg.m_killerName) ? null : new Character.DeadInfo { m_killerName = msg.m_killerName };
            Mapsetting map = Mapsetting.Get(activeScene.mapId);
            RevivalPanel.Open(map != null && map.GetMapType() == TMapType.UnionMap);
        }
    }

    static void OnNetMessage(GS2U_PlayerRevive msg)
    {
        Character character = Find(msg.m_code);
        if (character == null)
        {
            return;
        }

        character.dead = false;
        if (character is Player)
        {
            Sig.player.emit_PlayerRevived((Player)character);
        }
    }
}
