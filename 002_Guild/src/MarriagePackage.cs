/*
 * Offers six package buttons; clicking any of them sends a luck selection request to the server
 * and closes the panel. Open reuses an existing instance or loads the prefab.
 */
using Common;
using Database;
using Locale;
using Network;
using UnityEngine;

public class MarriagePackage : UIScene
{
    public static MarriagePackage Open()
    {
        MarriagePackage uiscene = Singleton<UIManager>.Instance.FindUISceneByType<MarriagePackage>();
        if (uiscene == null)
        {
            uiscene = Singleton<UIManager>.Instance.OpenScene<MarriagePackage>("UI/Panel/Marriage/MarriagePackage", true, true, true);
        }
        else
        {
            uiscene.gameObject.SetActive(true);
        }
        return uiscene;
    }

    private void Awake()
    {
        // Binds package_0 through package_5 under Sprite/grid, assigning rather than adding the
        // click handler.
        for (int i = 0; i < 6; i++)
        {
            GameObject gameObject = this.transform.FindChild("Sprite/grid/package_" + i).gameObject;
            if (gameObject != null)
            {
                UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(this.btnOnClick);
            }
        }
    }

    private void btnOnClick(GameObject go)
    {
        // No field of the request is set from the clicked object, so each of the six buttons sends
        // an identical message.
        Network.Messages.U2GS_MarriageFastrack_Luck_1_Select_Request uniMessage = new Network.Messages.U2GS_MarriageFastrack_Luck_1_Select_Request();
        Network.Networker.Instance.SendMessage(uniMessage);
        Singleton<UIManager>.Instance.CloseScene(this, true);
    }
}
