using UnityEngine;

/// <summary>
/// The character panel's equipment page.
/// </summary>
public class RoleEquipPanel : MonoBehaviour
{
    /// <summary>Leaves the wardrobe: the page shows again.</summary>
    public void QuitFashion()
    {
        gameObject.SetActive(true);
    }
}
