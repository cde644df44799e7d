using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the saved data and the session's state across scene loads. A second copy, from a
/// reloaded scene, removes itself so the first one and its session state stay.
/// </summary>
public class ManagerGame : MonoBehaviour {
    private static ManagerGame _instance;
    public static ManagerGame Instance {
        get {
            if (_instance == null) {
                _instance = FindObjectOfType<ManagerGame>();
            }
            return _instance;
        }
    }

    public ConfigData configData;
    public bool loadDataCharacterScene;
    public bool checkAlreadyWatchAds;
    public List<Texture> textureChList;
    public List<Material> textureWeaponList;
    public List<Mesh> objWeaponList;
    public AppLovinManager adsManager;

    /// <summary>
    /// Loads the saved data, or on a first start the defaults shipped in the "config" resource.
    /// </summary>
    void Awake() {
        if (Instance != this) {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
        string path = Application.persistentDataPath + "/configData.json";
        string json = File.Exists(path) ? File.ReadAllText(path) : Resources.Load<TextAsset>("config").text;
        configData = JsonUtility.FromJson<ConfigData>(json);
    }

    public void Save() {
        File.WriteAllText(Application.persistentDataPath + "/configData.json", JsonUtility.ToJson(configData));
    }

    public void SelectSceneToGo(SceneSelect scene) {
        SceneManager.LoadScene(scene.ToString());
    }

    public void DisableBanner() {
        AppLovin.HideAd();
    }

    /// <summary>
    /// Sound is muted until the interstitial closes, as for the other ads.
    /// </summary>
    public void ShowInterAds() {
        ManagerSound.Instance.MuteSoundAllForAds();
        adsManager.onClickShowInterstitial();
        adsManager.updateCallback(adsInterstitialCallback);
    }

    void adsInterstitialCallback(string result) {
        ManagerSound.Instance.UnMuteSoundAllForAds();
    }

    /// <summary>
    /// Gives minutes and seconds in the format, for example 90 with "#00:00" gives "01:30".
    /// </summary>
    public string FloatToTime(float seconds, string format) {
        int time = (int)seconds;
        return (time / 60 * 100 + time % 60).ToString(format);
    }
}
