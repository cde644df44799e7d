/*
 * Checks behaviour that both scenes share: sound playback and muting around ads, popups that slide
 * in and back, the parading character and the ad service's start-up and callbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SharedTests : GameTest
{
    [Fact]
    public void MusicLoopsEffectsPlayInTurnAndAdsMuteSound()
    {
        ToDressRoom();
        Assert.True(Music.loop);
        Assert.True(Music.isPlaying);
        var effects = ManagerSound.Instance.audioFX;
        Send("ManagerDressRoom", "PlaySFX");
        Assert.StartsWith("Click_", effects.oneShot.name);
        var played = new List<string>();
        for (int i = 0; i < 4; i++)
        {
            // Coin sounds cycle through three clips, so the fourth call plays Coin_1 again.
            Send("ManagerSound", "CoinsSFX");
            played.Add(effects.oneShot.name);
        }
        Assert.Equal(new[] { "Coin_1", "Coin_2", "Coin_3", "Coin_1" }, played);
        Send("ManagerSound", "ItemSFX");
        Assert.Equal("Item_1", effects.oneShot.name);

        // An interstitial mutes music and effects; 0.1 s later the music is back at 1.
        Game.ShowInterAds();
        Assert.Equal(0, Music.volume);
        Assert.Equal(0, effects.volume);
        Wait(0.1f);
        Assert.Equal(1, Music.volume);
    }

    [Fact]
    public void PopupsSlideInAndBack()
    {
        var popup = Menu.diamondPopup;
        popup.SetActive(true);
        // The popup reaches y = 0 by 0.55 s; by 3.15 s it has slid to -800 and switched itself
        // off.
        Wait(0.55f);
        Assert.Equal(0, popup.transform.position.y);
        Wait(2.6f);
        Assert.False(popup.activeSelf);
        Assert.Equal(-800, popup.transform.position.y);

        var panel = Menu.loadCh;
        panel.SetActive(true);
        Wait(3);
        Assert.Equal(0, panel.transform.position.y);
        // testback slides the panel up to y = 800 but leaves it active.
        panel.SendMessage("testback");
        Wait(1.6f);
        Assert.Equal(800, panel.transform.position.y);
        Assert.True(panel.activeSelf);
    }

    [Fact]
    public void TheParadingCharacterChangesAndSlidesForwardEveryRepeat()
    {
        var parade = Find("ParadeCharacter").GetComponent<RandomCharacter>();
        // Clearing the animation shows when the next repeat fires, between 4.9 s and 5.1 s. The
        // character is then redressed, starts past z = 20 and is at z = 5 one second later.
        parade.animation.playing = null;
        Wait(4.9f);
        Assert.Null(parade.animation.playing);
        Wait(0.2f);
        Assert.NotNull(parade.animation.playing);
        Assert.Single(parade.modelHelm, h => h.activeSelf);
        Assert.True(parade.transform.position.z > 20);
        Wait(1);
        Assert.Equal(5, parade.transform.position.z);
    }

    [Fact]
    public void TheAdServiceStartsWithTheConfigKeyAndItsEventsReachTheCaller()
    {
        var service = AppLovin.Service;
        Assert.Equal("YOUR_APPLOVIN_SDK_KEY", service.sdkKey);
        Assert.True(service.initialized);
        Assert.Equal("ManagerGame", service.listener);
        for (int i = 0; i < 2; i++)
        {
            EngineHost.Frame();
            Assert.True(Game.adsManager.hasAds);
        }

        string result = null;
        Game.adsManager.updateCallback(r => result = r);
        Game.adsManager.onClickShowInterstitial();
        Wait(0.1f);
        Assert.Equal("success", result);
        Assert.Equal(1, service.shows);
    }
}
