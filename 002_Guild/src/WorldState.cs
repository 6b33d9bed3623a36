using Database;
using Game;
using Network;
using Network.Messages;
using PelnoTra;

/// <summary>
/// The world the player is in: the active scene, made anew for each map the server sends the
/// player to (GS2U_EnterMap); null until the first one.
/// </summary>
public static class WorldState
{
    public static Scene activeScene;
    static NetMessageReg s_msgReg;

    public static void Initialize()
    {
        s_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_EnterMap>(OnNetMessage));
    }

    public static void Uninitialize()
    {
        if (s_msgReg != null)
            s_msgReg.Dispose();
        s_msgReg = null;
        activeScene = null;
    }

    static void OnNetMessage(GS2U_EnterMap msg)
    {
        activeScene = new Scene(msg.m_mapId);
        Sig.scene.emit_ChangeMap(Mapsetting.Get(msg.m_mapId));
    }
}
