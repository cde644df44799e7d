/*
 * Drives the main menu. It toggles sound, shows one interstitial ad after a delay unless ads are
 * removed, and offers a rewarded video that grants diamonds. It also sends the player to character
 * selection, either to start fresh or to load saved characters. Persistent values live in
 * ManagerGame.Instance.configData and are written with Save after each change. The session flag
 * checkAlreadyWatchAds greys out the diamond button every frame once the reward is used.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ManagerMainMenu : MonoBehaviour {
    public GameObject panelWatchAds;
    public GameObject ButtonWatchVideoAds;
    public GameObject panelGoToGallery;
    public GameObject panelUnlockAllIos;

    public GameObject showBGIos;
    public GameObject showButtonIOS;
    public Sprite showUnlockButtonIOS;
    public GameObject buttonFreeGiftDiamond;

    public GameObject CharacterModel;
    public GameObject loadCh;
    public SceneSelect goToSelectChar;
    public Sprite UnMute;
    public Sprite Mute;
    public Image check;

    private bool isAlreadyShow;
    private bool checkAlreadyUnlock;
    public Text textDiamond;
    public Image diamondColor;
    public GameObject diamondPopup;

    /// <summary>
    /// Each call flips isCheckVolumn, swaps the icon, mutes or unmutes through ManagerSound, and
    /// saves so the choice survives restarts.
    /// </summary>
    public void setVolumn() {
        if (ManagerGame.Instance.configData.isCheckVolumn == false) {
            ManagerSound.Instance.MuteSoundAllForAds();
            check.sprite = Mute;
            ManagerGame.Instance.configData.isCheckVolumn = true;
        }
        else {
            check.sprite = UnMute;
            ManagerGame.Instance.configData.isCheckVolumn = false;
            ManagerSound.Instance.UnMuteSoundAllForAds();
        }
        ManagerGame.Instance.Save();
    }

    void Start() {
        checkVideoAdsTimeLeft();
        if (ManagerGame.Instance.configData.isCheckVolumn == true) {
            check.sprite = Mute;
        }
        else {
            check.sprite = UnMute;
        }
        // Reset so selection starts a new character unless GotoLoadCharacter sets it again.
        ManagerGame.Instance.loadDataCharacterScene = false;

        

        ManagerGame.Instance.DisableBanner();
        if (ManagerGame.Instance.configData.isRemoveAds == false) {
            isAlreadyShow = false;
            // First call after 30 seconds, then every 99 seconds until checkAdsShow cancels the
            // timer.
            InvokeRepeating("checkAdsShow", 30, 99);
        }
        
        panelGoToGallery.SetActive(true);
        showButtonIOS.SetActive(false);
        showBGIos.SetActive(false);
    }

    public void ButtonShowPopupUnlockAll() {
        panelUnlockAllIos.SetActive(true);

        CharacterModel.SetActive(false);
    }

    public void buyUnlock() {
    }

    /// <summary>
    /// isAlreadyShow and CancelInvoke together limit this to one interstitial per menu instance.
    /// </summary>
    public void checkAdsShow() {

        if (ManagerGame.Instance.configData.isRemoveAds == false && isAlreadyShow == false) {
            ManagerGame.Instance.ShowInterAds();
            isAlreadyShow = true;
            CancelInvoke();
        }
    }

    /// <summary>
    /// Redraws the diamond button every frame; pressing Space marks the reward as used.
    /// </summary>
    void Update() {
		checkVideoAdsTimeLeft();
		if (Input.GetKeyDown(KeyCode.Space)) {
			ManagerGame.Instance.checkAlreadyWatchAds = true;
			diamondColor.color = new Color32(130, 130, 130, 190);
			textDiamond.transform.gameObject.SetActive(true);
		}
        textDiamond.text = ManagerGame.Instance.FloatToTime(0, "#00:00");

        // checkAlreadyUnlock makes this sprite swap run only once after alreadySold becomes true.
        if (ManagerGame.Instance.configData.alreadySold == true && checkAlreadyUnlock == false) {
            showButtonIOS.GetComponent<Image>().sprite = showUnlockButtonIOS;
            checkAlreadyUnlock = true;
            showBGIos.SetActive(false);
        }
        if (ManagerGame.Instance.configData.isRemoveAds == true) {
            ButtonWatchVideoAds.SetActive(false);
        }
    }

    public void GotoSelectCharacter() {
        ManagerGame.Instance.SelectSceneToGo(goToSelectChar);
    }
    /// <summary>
    /// With at least one saved character, flags the select scene to load saves; with none, shows
    /// loadCh and hides the model.
    /// </summary>
    public void GotoLoadCharacter() {


        if (ManagerGame.Instance.configData.saveCharacter.Count > 0) {
            ManagerGame.Instance.loadDataCharacterScene = true;
            ManagerGame.Instance.SelectSceneToGo(goToSelectChar);
        }
        else {
            loadCh.SetActive(true);
            CharacterModel.SetActive(false);
        }
    }

    /// <summary>
    /// Shared close action: hides every popup and brings the character model back.
    /// </summary>
    public void Button_Disable() {
        panelUnlockAllIos.SetActive(false);
        panelWatchAds.SetActive(false);
        loadCh.SetActive(false);
        CharacterModel.SetActive(true);
    }

    /// <summary>
    /// The watch-ads popup is offered only while the reward is unclaimed.
    /// </summary>
    public void Button_ShowPop() {
		if (ManagerGame.Instance.checkAlreadyWatchAds == false) {
			CharacterModel.SetActive(false);
			panelWatchAds.SetActive(true);
		}
	}

    public void Button_ClickWatchAds() {
        if (ManagerGame.Instance.configData.isRemoveAds == false) {
            CharacterModel.SetActive(false);
            ManagerSound.Instance.MuteSoundAllForAds();
            // The callback is registered after the request; the result arrives in
            // adsVideoCallback.
            ManagerGame.Instance.adsManager.onClickShowRewardAds();
            ManagerGame.Instance.adsManager.updateCallback(adsVideoCallback);
        }
    }

	public void checkVideoAdsTimeLeft() {
		if (ManagerGame.Instance.checkAlreadyWatchAds == true) {
			diamondColor.color = new Color32(130, 130, 130, 190);
			textDiamond.transform.gameObject.SetActive(true);
		} else {
			diamondColor.color = new Color32(255, 255, 255, 255);
			textDiamond.transform.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// On "success", adds freeDiamonGivePerRound to diamond and saves, so 10 diamonds with 5 per
	/// round becomes 15. Any result, including "fail", restores sound and the model. It also sets
	/// checkAlreadyWatchAds, which stops Button_ShowPop from reopening the panel.
	/// </summary>
	void adsVideoCallback(string result) {
		if (result.Equals("success")) {
			diamondPopup.SetActive(true);
			ManagerGame.Instance.configData.diamond += ManagerGame.Instance.configData.freeDiamonGivePerRound;
			ManagerGame.Instance.Save();
		} else if (result.Equals("fail")) {

		}
		ManagerSound.Instance.UnMuteSoundAllForAds();
		CharacterModel.SetActive(true);
		panelWatchAds.SetActive(false);
		ManagerGame.Instance.checkAlreadyWatchAds = true;
		diamondColor.color = new Color32(130, 130, 130, 190);
		textDiamond.transform.gameObject.SetActive(true);
	}
}
