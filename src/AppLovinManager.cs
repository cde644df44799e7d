using UnityEngine;
using UnityEngine.UI;
using System;
using SimpleJSON;

public class AppLovinManager : MonoBehaviour {
    public Text txt;
	[HideInInspector]
	public bool hasAds;
	public delegate void onAdsCallback (string result);
	onAdsCallback cb;
	string key;

	void Start()
	{
		hasAds = false;

		// Requires a "config" TextAsset under Resources; without it mytxtData is null and Start
		// throws.
		TextAsset mytxtData = Resources.Load<TextAsset> ("config");
		string txt = mytxtData.text;

		var N = JSON.Parse(txt);
		key = N ["ads_config"] ["applovin"][0]["key"].Value;
	}
	public void onInit(string appID, onAdsCallback callback)
	{
		cb = callback;

		AppLovin.SetSdkKey (appID);
		AppLovin.InitializeSdk ();
		AppLovin.PreloadInterstitial ();

		// Events are routed to this GameObject by its name.
		AppLovin.SetUnityAdListener(this.name);
	}

	void Update()
	{
		if(AppLovin.HasPreloadedInterstitial() && !hasAds)
		{
			hasAds = true;
			return;
		}
		hasAds = false;	
	}

	public void showAds()
	{
		if(hasAds)
		{
			AppLovin.ShowInterstitial ();
		}
	}

	/// <summary>
	/// Load failure, stop and close all report "success". cb is set only in onInit, so onInit must
	/// run before any event arrives.
	/// </summary>
	private void onAppLovinEventReceived(string ev)
	{
		if (ev.Contains ("LOADEDINTER")) {
		} else if (ev.Contains ("LOADFAILED")) {
			cb("success");
		} else if (ev.Contains ("VIDEOBEGAN")) {
		} else if (ev.Contains ("VIDEOSTOPPED")) {
			cb("success");
		} else if (ev.Contains ("HIDDENINTER")) {
			cb("success");
		}
	}
}
