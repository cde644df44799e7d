using UnityEngine;

public class PopupDiamond : MonoBehaviour
{
    public GameObject showPopupUnlockAll;
    public GameObject showPopupVideoAds;

    public GameObject showButtonIOS;

    // Use this for initialization
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Swaps this popup for the unlock-all popup.
    /// </summary>
    public void ShowPopupUnlockAll()
    {
        showPopupUnlockAll.SetActive(true);
        gameObject.SetActive(false);
    }
}
