// Stand-in for the AppLovin ad service, which is not rebuilt: no network and no real ads. An ad is
// "preloaded" a frame after it is asked for and "closes" a frame after it is shown; the events go,
// on a later frame, to onAppLovinEventReceived on the listener object. After a show it preloads
// the next ad.
using System.Collections.Generic;
using UnityEngine;

public class AppLovin : MonoBehaviour
{
    public string sdkKey, listener;
    public bool initialized, loaded, bannerHidden;
    public int shows;
    readonly List<string> events = new List<string>();
    static AppLovin service;

    public static AppLovin Service
    {
        get
        {
            if (service == null)
            {
                service = new GameObject("AppLovinService").AddComponent<AppLovin>();
                DontDestroyOnLoad(service);
            }
            return service;
        }
    }

    public static void SetSdkKey(string key) => Service.sdkKey = key;
    public static void InitializeSdk() => Service.initialized = true;
    public static void SetUnityAdListener(string name) => Service.listener = name;
    public static void PreloadInterstitial() => Service.events.Add("LOADEDINTER");
    public static bool HasPreloadedInterstitial() => Service.loaded;
    public static void HideAd() => Service.bannerHidden = true;

    public static void ShowInterstitial()
    {
        if (!Service.loaded) return;
        service.loaded = false;
        service.shows++;
        service.events.Add("HIDDENINTER");
        PreloadInterstitial();
    }

    void Update()
    {
        var due = events.ToArray();
        events.Clear();
        foreach (string ev in due)
        {
            if (ev == "LOADEDINTER") loaded = true;
            GameObject.Find(listener)?.SendMessage("onAppLovinEventReceived", ev);
        }
    }
}
