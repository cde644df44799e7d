using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One item of the dress room's part list. Its button sends ButtonChangePart with the item itself,
/// so the item's name ends in its 1-based number, for example Item_Part_3.
/// </summary>
public class ChangePart : MonoBehaviour {
    /// <summary>
    /// Weapon preview with a MeshFilter and MeshRenderer; ButtonChangePart copies both onto the hand.
    /// </summary>
    public GameObject weapon;
    /// <summary>
    /// Lock and price badge shown while the part is not owned.
    /// </summary>
    public GameObject objLock;
    public Text textPrice;

    public void showPrice(int price) {
        textPrice.text = price.ToString();
    }

    public void SetTrueObj() {
        objLock.SetActive(true);
    }

    public void CheckAlreadyPrice() {
        objLock.SetActive(false);
    }

    /// <summary>
    /// Sets the item up for the list now open: the weapon preview shows only in the weapon list.
    /// </summary>
    public void CheckChangePart() {
        weapon.SetActive(ManagerDressRoom.Instance.partOfCharacter == PartOfCharacter.Weapon);
    }
}
