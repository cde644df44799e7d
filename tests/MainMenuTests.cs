/*
 * Checks the main menu after a fresh start: the defaults, music and random character, the mute
 * button, and entering the dress room with a new or a loaded character. It also covers the reward
 * ad, the timed interstitial, remove-ads and the unlock-all popup. Restart reloads from the same
 * save folder, so values saved before it show whether they persist.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : GameTest
{
    static string Icon() => Find("ButtonVolume").GetComponent<Image>().sprite.name;

    [Fact]
    public void StartUpLoadsTheDefaultsPlaysMusicAndShowsARandomCharacter()
    {
        Assert.Equal(100, Data.diamond);
        Assert.Equal(20, Data.character.characterDataAll.Count);
        Assert.True(Music.isPlaying);
        Assert.Equal("Title", Music.clip.name);
        Assert.True(AppLovin.Service.bannerHidden);
        Assert.Equal("UnMute", Icon());
        var character = Find("CharacterModel").GetComponent<RandomCharacterMainMenu>();
        Assert.Single(character.modelHelm, h => h.activeSelf);
        Assert.StartsWith("Pose|", character.animation.playing);
        Assert.Contains(character.b.materials[0].mainTexture, Game.textureChList);

        // Restart keeps the persistentDataPath set once in the constructor, so the saved 7 is read
        // back on the next start.
        Data.diamond = 7;
        Game.Save();
        Restart();
        Assert.Equal(7, Data.diamond);
    }

    [Fact]
    public void MuteIsSavedAtOnceAndKeptOnTheNextStart()
    {
        // Mute appears in the save file at once, with no further save call.
        Send("ManagerMainMenu", "setVolumn");
        Assert.Equal("Mute", Icon());
        Assert.Equal(0, Music.volume);
        Assert.True(Saved().isCheckVolumn);

        Restart();
        Assert.Equal("Mute", Icon());
        Assert.Equal(0, Music.volume);
        // An interstitial shown while muted leaves music at 0 afterwards; unmuting restores 1 and
        // clears the saved flag.
        Wait(0.1f);
        Game.ShowInterAds();
        Wait(0.1f);
        Assert.Equal(1, AppLovin.Service.shows);
        Assert.Equal(0, Music.volume);
        Send("ManagerMainMenu", "setVolumn");
        Assert.Equal("UnMute", Icon());
        Assert.Equal(1, Music.volume);
        Assert.False(Saved().isCheckVolumn);
    }

    [Fact]
    public void NewCharacterGetsTheDefaultTextureOfTheSlotInUse()
    {
        Data.slotUse = 2;
        ToDressRoom();
        Assert.Equal(5, Room.materials.Count);
        Assert.All(Room.materials, m => Assert.Equal("Skin_3", m.mainTexture.name));
    }

    [Fact]
    public void LoadCharacterRestoresTheSavedSlotOrShowsTheEmptyListPanel()
    {
        // With no saved characters, loading shows the empty-list panel, hides the character and
        // stays in the menu.
        Send("ManagerMainMenu", "GotoLoadCharacter");
        EngineHost.Frame();
        Assert.NotNull(Find("PanelNoCharacter"));
        Assert.Null(Find("CharacterModel"));
        Assert.NotNull(Menu);
        Send("ManagerMainMenu", "Button_Disable");
        Assert.Null(Find("PanelNoCharacter"));
        Assert.NotNull(Find("CharacterModel"));

        // partColor entries map in order to Skin_n textures, weaponLeftRenderer 2 maps to
        // Weapon_2, and helm 4 maps to modelHelm[4], which is the only helm shown.
        Data.saveCharacter.Add(new PartSaveLoadCharacter { partColor = new List<int> { 3, 1, 2, 4, 15 }, hasWeaponLeft = true, weaponLeftRenderer = 2, helm = 4 });
        ToDressRoom("GotoLoadCharacter");
        Assert.Equal(new[] { "Skin_3", "Skin_1", "Skin_2", "Skin_4", "Skin_15" }, Room.materials.Select(m => m.mainTexture.name));
        Assert.True(Room.weaponLeft.activeSelf);
        Assert.Equal("Weapon_2", Room.weaponLeft.GetComponent<MeshFilter>().mesh.name);
        Assert.Equal("Weapon_2", Room.weaponLeft.GetComponent<MeshRenderer>().material.mainTexture.name);
        Assert.False(Room.weaponRight.activeSelf);
        Assert.Single(Room.modelHelm, h => h.activeSelf);
        Assert.True(Room.modelHelm[4].activeSelf);
    }

    [Fact]
    public void ASavedHelmOfZeroMeansNoHelm()
    {
        Data.saveCharacter.Add(new PartSaveLoadCharacter { partColor = new List<int> { 1 }, hasWeaponRight = true, weaponRightRenderer = 1 });
        ToDressRoom("GotoLoadCharacter");
        Assert.DoesNotContain(Room.modelHelm, h => h.activeSelf);
        Assert.Equal("Weapon_1", Room.weaponRight.GetComponent<MeshFilter>().mesh.name);
        Assert.Equal("Skin_1", Room.materials[0].mainTexture.name);
    }

    [Fact]
    public void TheRewardAdGrantsDiamondsOncePerSession()
    {
        Send("ManagerMainMenu", "Button_ShowPop");
        Assert.NotNull(Find("PanelWatchAds"));
        Assert.Null(Find("CharacterModel"));
        // Called directly so that no frame passes, which lets the test see music muted while the
        // ad plays.
        Find("ManagerMainMenu").SendMessage("Button_ClickWatchAds");
        Assert.Equal(0, Music.volume);

        // 0.1 s later, 100 + 50 = 150 diamonds are granted and saved, the panel closes and the
        // character returns.
        Wait(0.1f);
        Assert.Equal(150, Data.diamond);
        Assert.Equal(150, Saved().diamond);
        Assert.NotNull(Find("PopupDiamond"));
        Assert.Null(Find("PanelWatchAds"));
        Assert.NotNull(Find("CharacterModel"));
        Assert.Equal(1, Music.volume);
        Assert.Equal(130 / 255f, Menu.diamondColor.color.r, 3);
        // Once the ad has been watched, the offer panel no longer opens.
        Send("ManagerMainMenu", "Button_ShowPop");
        Assert.Null(Find("PanelWatchAds"));
    }

    [Fact]
    public void AnAdResultOtherThanSuccessGrantsNothingButUsesTheOfferUp()
    {
        Send("ManagerMainMenu", "Button_ShowPop");
        // A result of "fail" grants nothing but still sets checkAlreadyWatchAds.
        Send("ManagerMainMenu", "adsVideoCallback", "fail");
        Assert.Equal(100, Data.diamond);
        Assert.Null(Find("PopupDiamond"));
        Assert.Null(Find("PanelWatchAds"));
        Assert.True(Game.checkAlreadyWatchAds);
    }

    [Fact]
    public void OneInterstitialShowsThirtySecondsIntoTheMenu()
    {
        // The interstitial fires between 29.5 s and 30.5 s into the menu, and no second one
        // follows in the next 100 s.
        Wait(29.5f);
        Assert.Equal(0, AppLovin.Service.shows);
        Wait(1);
        Assert.Equal(1, AppLovin.Service.shows);
        Assert.Equal(1, Music.volume);
        Wait(100);
        Assert.Equal(1, AppLovin.Service.shows);
    }

    [Fact]
    public void NoAdShowsWithRemoveAds()
    {
        // Remove-ads is saved and the game restarted; after that, neither reward button, the 31 s
        // menu timer nor moveBackComplete shows an ad or grants diamonds.
        Data.isRemoveAds = true;
        Game.Save();
        Restart();
        Send("ManagerMainMenu", "Button_ClickWatchAds");
        Wait(31);
        ToDressRoom();
        Send("ManagerDressRoom", "Button_ClickWatchAds");
        Send("ManagerDressRoom", "moveBackComplete");
        Wait(1);
        Assert.Equal(0, AppLovin.Service.shows);
        Assert.Equal(100, Data.diamond);
        Assert.NotNull(Find("ShowModel"));
    }

    [Fact]
    public void UnlockAllPopupOpensClosesAndFollowsTheSavedPurchase()
    {
        Send("ManagerMainMenu", "ButtonShowPopupUnlockAll");
        Assert.NotNull(Find("PanelUnlockAll"));
        Assert.Null(Find("CharacterModel"));
        Send("ManagerMainMenu", "Button_Disable");
        Assert.Null(Find("PanelUnlockAll"));
        Menu.diamondPopup.SetActive(true);
        Send("PopupDiamond", "ShowPopupUnlockAll");
        Assert.False(Menu.diamondPopup.activeSelf);
        Assert.NotNull(Find("PanelUnlockAll"));

        // Only one frame passes after the flags are set, so the sold sprite and the hidden video
        // button follow the data without a restart.
        Data.alreadySold = true;
        Data.isRemoveAds = true;
        EngineHost.Frame();
        Assert.Equal("UnlockAllSold", Menu.showButtonIOS.GetComponent<Image>().sprite.name);
        Assert.False(Menu.ButtonWatchVideoAds.activeSelf);
    }
}
