/*
 * Checks the dress room from end to end. Each test starts from a fresh save inside the room and
 * presses buttons by sending messages to ManagerDressRoom, then moves the simulated clock so timed
 * steps can finish. Assertions read the room's public fields, the config data in memory and the
 * save file on disk. Select opens a part list and waits out its delay, and Wear then picks an item
 * by its number, so most tests call Select before Wear.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DressRoomTests : GameTest
{
    /// <summary>
    /// Runs after the GameTest constructor has restarted the game on fresh data, so every test
    /// begins in the dress room, reached through GotoSelectCharacter.
    /// </summary>
    public DressRoomTests() => ToDressRoom();

    static int Items() => Room.changePartsObj.Count(c => c.gameObject.activeSelf);

    /// <summary>
    /// A PNG starts with an 8-byte signature, then the IHDR chunk's 4-byte length and 4-byte type,
    /// so the image width is the big-endian 32-bit integer at offset 16.
    /// </summary>
    static int PngWidth(string file) => BinaryPrimitives.ReadInt32BigEndian(File.ReadAllBytes(file).AsSpan(16));

    [Fact]
    public void APartListOpensAfterHalfASecondWithPricesAndLocks()
    {
        Send("ManagerDressRoom", "ButtonSelectPart", Find("Button-Arm"));
        // The list is still empty at 0.4 s and holds 15 items at 0.6 s, so it fills between these
        // two moments.
        Wait(0.4f);
        Assert.Empty(Room.changeParts);
        Wait(0.2f);
        Assert.Equal(15, Items());
        // The asserted widths both come to 300 per listed item: 15 × 300 = 4500 here, and 8 × 300
        // = 2400 for poses in the next test.
        Assert.Equal(4500, Room.abc.sizeDelta.x);
        Assert.False(Room.changeParts[0].objLock.activeSelf);
        Assert.True(Room.changeParts[14].objLock.activeSelf);
        Assert.Equal("20", Room.changeParts[14].textPrice.text);
        Assert.False(Room.changeParts[0].weapon.activeSelf);
        Assert.True(Room.setShowSurprise.activeSelf);
    }

    [Fact]
    public void TheWeaponListHasTwentyItemsAndBackgroundsAndPosesEight()
    {
        Select("RightArm");
        Assert.Equal(20, Items());
        Assert.True(Room.changeParts[19].weapon.activeSelf);
        Select("BG");
        Assert.Equal(8, Items());
        Assert.False(Room.setShowSurprise.activeSelf);
        Select("Pose");
        Assert.Equal(8, Items());
        Assert.Equal(2400, Room.abc.sizeDelta.x);
    }

    [Fact]
    public void BuyingAPartSpendsItsPriceSavesItAndPutsItOn()
    {
        Select("Arm");
        // The game starts with 100 diamonds, so buying item 3 for 20 leaves 80, which is shown and
        // saved at once. Items are numbered from one, so item 3 unlocks characterDataAll[2].
        Wear(3);
        Assert.Equal(80, Data.diamond);
        Assert.Equal("80", Room.text.text);
        Assert.Equal(80, Saved().diamond);
        Assert.True(Saved().character.characterDataAll[2].parts[0].unlock);
        Assert.Equal("Skin_3", TextureOf("Arm"));
        Assert.Equal("Skin_1", TextureOf("Leg"));

        Data.diamond = 20;
        Wear(4);
        Assert.Equal(0, Data.diamond);
        Assert.Equal("Skin_4", TextureOf("Arm"));

        // With 0 diamonds, item 5 can't be bought: the shortage popup appears, the model hides,
        // nothing unlocks and the arm keeps Skin_4.
        Wear(5);
        Assert.NotNull(Find("PopupNotEnoughDiamond"));
        Assert.Null(Find("ShowModel"));
        Assert.False(Data.character.characterDataAll[4].parts[0].unlock);
        Assert.Equal("Skin_4", TextureOf("Arm"));
        Send("ManagerDressRoom", "ButtonDisaleUIPopup");
        Assert.Null(Find("PopupNotEnoughDiamond"));
        Assert.NotNull(Find("ShowModel"));

        Wear(3);
        Assert.Equal("Skin_3", TextureOf("Arm"));
        Assert.Equal(0, Data.diamond);

        Data.diamond = 20;
        // A number instead of a button picks the item by zero-based index, so 5.0 gives Skin_6.
        // The label still reads 0, although diamond was set to 20 directly.
        Send("ManagerDressRoom", "ButtonChangePart", 5.0);
        Assert.Equal("Skin_6", TextureOf("Arm"));
        Assert.Equal("0", Room.text.text);
    }

    [Fact]
    public void EachKindOfPartIsPutOnWhereItBelongs()
    {
        Select("Helm");
        Wear(2);
        // Helm item 3 replaces item 2, so item n shows modelHelm[n - 1] and the previous helm is
        // switched off.
        Wear(3);
        Assert.False(Room.modelHelm[1].activeSelf);
        Assert.True(Room.modelHelm[2].activeInHierarchy);
        Select("LeftArm");
        Wear(7);
        Assert.Equal("Weapon_7", Room.weaponLeft.GetComponent<MeshFilter>().mesh.name);
        Assert.Equal("Weapon_7", Room.weaponLeft.GetComponent<MeshRenderer>().material.name);
        Assert.True(Room.weaponLeft.activeSelf);
        Assert.False(Room.weaponRight.activeSelf);
        Select("BG");
        Wear(4);
        Assert.Equal("bg_4", Room.bgTexture.sprite.name);
        Select("Pose");
        Wear(5);
        Assert.Equal("Pose|5", Room.model.GetComponent<Animation>().playing);
        Assert.Equal(40, Data.diamond);
    }

    [Fact]
    public void ChoosingHelmOrAHandAgainTakesThePartOff()
    {
        Select("Helm");
        Wear(1);
        Assert.True(Room.modelHelm[0].activeInHierarchy);
        // Selecting Helm while a helm is worn takes it off instead of opening the list.
        Select("Helm");
        Assert.False(Room.modelHelm[0].activeInHierarchy);
        Select("Helm");
        Wear(2);
        Assert.False(Room.modelHelm[0].activeSelf);

        Select("RightArm");
        Wear(1);
        Select("LeftArm");
        Wear(1);
        Send("ManagerDressRoom", "ButtonDisArmWeapon");
        Assert.False(Room.weaponLeft.activeSelf);
        Assert.True(Room.weaponRight.activeSelf);
        Select("RightArm");
        Assert.False(Room.weaponRight.activeSelf);
    }

    [Fact]
    public void SavingAPictureCapturesAtDoubleSizeThenFlashesAndShowsAnAd()
    {
        Send("ManagerDressRoom", "SwitchPart", 2);
        Wait(0.5f);
        Send("ManagerDressRoom", "SaveFullScreenDoubleX2");
        // The capture is one PNG in the album folder under persistentDataPath, at twice the screen
        // width.
        Wait(0.6f);
        string album = Application.persistentDataPath + "/mnt/sdcard/DCIM/MyCraft_ScreenShot";
        Assert.Equal(Screen.width * 2, PngWidth(Assert.Single(Directory.GetFiles(album))));
        Assert.NotNull(Find("Flash"));
        Assert.NotNull(Find("PopupSavePicture"));
        Wait(0.6f);
        Assert.Null(Find("Flash"));
        Assert.Equal(1, AppLovin.Service.shows);
        Assert.Equal(1, Music.volume);
        Wait(2);
        Assert.Null(Find("PopupSavePicture"));

        Send("ManagerDressRoom", "SaveFullScreen");
        Assert.Single(Directory.GetFiles(album), f => PngWidth(f) == Screen.width);
        Send("ManagerDressRoom", "TakeHiResShot");
        // With a search pattern, Directory.GetFiles looks only in the top folder, so the album's
        // files are not counted here.
        Assert.Equal(Screen.width, PngWidth(Assert.Single(Directory.GetFiles(Application.persistentDataPath, "screenshot_*.png"))));
    }

    [Fact]
    public void WatchingAnAdHidesTheModelThenGrantsDiamonds()
    {
        // SendMessage is called directly rather than through Send, so no frame runs and the hidden
        // model and muted music are seen before the ad result.
        Find("ManagerDressRoom").SendMessage("Button_ClickWatchAds");
        Assert.Null(Find("ShowModel"));
        Assert.Equal(0, Music.volume);
        Wait(0.1f);
        Assert.NotNull(Find("ShowModel"));
        Assert.NotNull(Find("PopupDiamond"));
        Assert.Equal(150, Saved().diamond);
        Assert.Equal(1, Music.volume);
    }

    [Fact]
    public void SlidersMoveTheModelAndPickTheSlot()
    {
        Send("ManagerDressRoom", "eventChangeValueUnPlus", 1.5);
        Assert.Equal(-3, Room.showModel.transform.position.x);
        Send("ManagerDressRoom", "eventChangeValuePlus", 1.0);
        Send("ManagerDressRoom", "eventChangeValuePlus", 1.0);
        Assert.Equal(1, Room.showModel.transform.position.x);
        Send("ManagerDressRoom", "eventTopPanelPart", 2.0);
        Assert.Equal(-600, Room.slicedTopParts.transform.localPosition.x);

        // Each value is first set on the slider without notifying, so the handler and the slider
        // agree. The pairs show that 1.2 is still slot 0 while 1.21 is slot 1, and that 8.3 and 9
        // both give slot 6.
        float[] values = { 1.2f, 1.21f, 3.6f, 4.8f, 6f, 7.1f, 8.3f, 9f };
        int[] slots = { 0, 1, 2, 3, 4, 5, 6, 6 };
        for (int i = 0; i < values.Length; i++)
        {
            Send("Slider", "SetValueWithoutNotify", values[i]);
            Send("ManagerDressRoom", "eventChangeValueUnPlus", values[i]);
            Assert.Equal(slots[i], Room.slot);
        }
    }

    [Fact]
    public void SwitchingPanelsSlidesTheDialogsAndSwapsTheSlotGroups()
    {
        Send("ManagerDressRoom", "SwitchPart", 2);
        Wait(0.5f);
        Assert.Null(Find("PartsSlot1"));
        Assert.NotNull(Find("PartsSlot2"));
        Assert.Null(Find("ShowDiamond"));
        Assert.Equal(-600, Find("Dialogs").transform.localPosition.y);
        Send("ManagerDressRoom", "SwitchPart", 1);
        Wait(0.5f);
        Assert.NotNull(Find("PartsSlot1"));
        Assert.Null(Find("PartsSlot2"));
        Assert.NotNull(Find("ShowDiamond"));
        Assert.Equal(0, Find("Dialogs").transform.localPosition.y);

        Send("ManagerDressRoom", "SetPartItweenPosition");
        Send("ManagerDressRoom", "ItweenSwitch", 2);
        Wait(0.5f);
        Assert.Equal(400, Room.controllItween.transform.position.x);
        Assert.Equal(DressPart.Part2, Room.state_DressPart_Now);
    }

    [Fact]
    public void HomeReturnsToTheMenuKeepingTheSession()
    {
        var game = Game;
        game.checkAlreadyWatchAds = true;
        Select("Arm");
        Wear(2);
        Send("ManagerDressRoom", "ButtonHome");
        // An extra frame lets the scene change started by ButtonHome finish before the checks.
        EngineHost.Frame();
        Assert.Null(Find("ManagerDressRoom"));
        Assert.NotNull(Menu);
        // Exactly one ManagerGame exists afterwards, so the menu scene doesn't add a second
        // manager next to the kept one.
        Assert.Single(EngineHost.objects, g => g.GetComponent<ManagerGame>() != null);
        Assert.Same(game, Game);
        Assert.True(Game.checkAlreadyWatchAds);
        Assert.Equal(80, Data.diamond);
    }
}
