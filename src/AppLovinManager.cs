/*
 * Reads an AppLovin key from the JSON "config" resource at startup, initializes the SDK, preloads
 * an interstitial and registers this GameObject for SDK events. Update polls each frame for a
 * preloaded interstitial into hasAds, which gates showAds; both click handlers route there. Event
 * strings report "success" through the stored callback.
 */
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

		TextAsset mytxtData = Resources.Load<TextAsset> ("config");
		var N = JSON.Parse(mytxtData.text);
		// Uses the key of the first entry in ads_config.applovin.
		key = N ["ads_config"] ["applovin"][0]["key"].Value;
		onInit(key, null);
	}
	public void onInit(string appID, onAdsCallback callback)
	{
		cb = callback;

		AppLovin.SetSdkKey (appID);
		AppLovin.InitializeSdk ();
		AppLovin.PreloadInterstitial ();

		// Events are delivered by this GameObject's name.
		AppLovin.SetUnityAdListener(this.name);
	}

	void Update()
	{
		// Recomputed every frame, so hasAds reflects only the latest poll.
		if(AppLovin.HasPreloadedInterstitial())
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

	public void updateCallback(onAdsCallback callback)
	{
		cb = callback;
	}

	public void onClickShowInterstitial()
	{
		showAds();
	}

	public void onClickShowRewardAds()
	{
		showAds();
	}

	/// <summary>
	/// Load failure, stop and close all report "success". cb is set by onInit and by updateCallback,
	/// which each ad call makes after it shows the ad.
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
