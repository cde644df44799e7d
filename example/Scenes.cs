/*
 * Builds the main menu and the dress room as trees of objects with named placeholder assets, and
 * fills each script's fields with them. Register hands both builders to EngineHost under the
 * SceneSelect names, so loading a scene runs its builder and then wakes the new scripts. Small
 * helpers make an object under a parent, add one component, or make numbered assets, and Model,
 * Weapon and Popup build pieces that both scenes use. Order matters in places: Model appends helms
 * to a list the caller owns, and the top-bar buttons are looked up by name only after they exist.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The two scenes, laid out in code as the scene files would lay them out, with placeholder art:
/// named textures, materials, meshes, sprites and clips, no pixels and no sound.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The scene names are the text of the SceneSelect values, the same strings that
    /// SelectSceneToGo and the host's first load pass.
    /// </summary>
    public static void Register()
    {
        EngineHost.RegisterScene(SceneSelect.Scene_MainMenu.ToString(), MainMenu);
        EngineHost.RegisterScene(SceneSelect.Scene_DressRoom.ToString(), DressRoom);
    }

    /// <summary>
    /// A null parent makes a root object; on a scene load the host destroys only roots that are not
    /// kept, and their children go with them.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var g = new GameObject(name);
        g.transform.parent = parent?.transform;
        g.SetActive(active);
        return g;
    }

    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new() =>
        Obj(name, parent, active).AddComponent<T>();

    /// <summary>
    /// Numbers start at 1: Named&lt;Texture&gt;("Skin_", 15) gives Skin_1 to Skin_15, so list index
    /// 0 holds Skin_1.
    /// </summary>
    static List<T> Named<T>(string prefix, int count) where T : Object, new() =>
        Enumerable.Range(1, count).Select(i => new T { name = prefix + i }).ToList();

    static Sprite Sprite(string name) => new Sprite { name = name };

    /// <summary>A character: materials named after the parts, an Animation and 15 hidden helms.</summary>
    static GameObject Model(GameObject parent, List<GameObject> helms)
    {
        var model = Obj("Model", parent);
        model.AddComponent<Animation>();
        // The five materials follow the first five PartOfCharacter values in order, so
        // materials[(int)PartOfCharacter.Body] is the one named Body.
        model.AddComponent<SkinnedMeshRenderer>().materials = new[] { "Arm", "Head1", "Head2", "Body", "Leg" }
            .Select(n => new Material { name = n }).ToArray();
        var holder = Obj("Helms", model);
        // Helms go onto the caller's list in order, so index 0 is Helm_1; all start inactive and
        // share the Helms holder, which DressRoom takes as helmMain.
        for (int i = 1; i <= 15; i++) helms.Add(Obj("Helm_" + i, holder, false));
        return model;
    }

    static GameObject Weapon(string name, GameObject parent, int number = 0)
    {
        // Weapons start inactive; the hand weapons use number 0, while list previews use 1 to 20,
        // matching the names in the main menu's weapon lists.
        var weapon = Obj(name, parent, false);
        weapon.AddComponent<MeshFilter>().mesh = new Mesh { name = "Weapon_" + number };
        weapon.AddComponent<MeshRenderer>().material = WeaponMaterial(number);
        return weapon;
    }

    static Material WeaponMaterial(int number) =>
        new Material { name = "Weapon_" + number, mainTexture = new Texture { name = "Weapon_" + number } };

    /// <summary>A popup that springs to a target when shown, then back.</summary>
    static GameObject Popup(string name, GameObject canvas)
    {
        var popup = Obj(name, canvas, false);
        // Starts 800 units below its parent's origin and inactive, while its target is an active
        // sibling left at the origin.
        popup.transform.localPosition = new Vector3(0, -800);
        var move = popup.AddComponent<MoveCanvas>();
        move.target = Obj(name + "Target", canvas);
        move.speedMove = 0.5f;
        move.switchBack = 2;
        return popup;
    }

    static void MainMenu()
    {
        Add<Camera>("Main Camera");
        // The ads manager shares ManagerGame's object, so it outlives scene loads with it, and the
        // second copy from a reloaded main menu goes when ManagerGame destroys that object.
        var game = Add<ManagerGame>("ManagerGame");
        game.adsManager = game.gameObject.AddComponent<AppLovinManager>();
        game.textureChList = Named<Texture>("Skin_", 15);
        // Made by the same WeaponMaterial as the dress room previews, so textureWeaponList[i - 1]
        // and objWeaponList[i - 1] carry the names of Item_Part_i's preview.
        game.textureWeaponList = Enumerable.Range(1, 20).Select(WeaponMaterial).ToList();
        game.objWeaponList = Named<Mesh>("Weapon_", 20);

        var sound = Add<ManagerSound>("ManagerSound");
        sound.loopTitle = new AudioClip { name = "Title" };
        sound.loopLobby = new AudioClip { name = "Lobby" };
        sound.Click = Named<AudioClip>("Click_", 2).ToArray();
        sound.Coin = Named<AudioClip>("Coin_", 3).ToArray();
        sound.Item = Named<AudioClip>("Item_", 3).ToArray();
        // Kept across scene loads, as ManagerSound says of itself.
        Object.DontDestroyOnLoad(sound);

        var canvas = Obj("Canvas");
        var menu = Add<ManagerMainMenu>("ManagerMainMenu");
        var character = Add<RandomCharacterMainMenu>("CharacterModel", canvas);
        // Model appends the helms to character.modelHelm itself, so that list has to exist before
        // this call.
        var model = Model(character.gameObject, character.modelHelm);
        character.animation = model.GetComponent<Animation>();
        character.b = model.GetComponent<SkinnedMeshRenderer>();
        character.character = model;
        menu.CharacterModel = character.gameObject;

        menu.panelWatchAds = Obj("PanelWatchAds", canvas, false);
        menu.ButtonWatchVideoAds = Obj("ButtonWatchVideoAds", menu.panelWatchAds);
        menu.panelGoToGallery = Obj("PanelGoToGallery", canvas);
        menu.panelUnlockAllIos = Obj("PanelUnlockAll", canvas, false);
        menu.showBGIos = Obj("BGUnlockAll", canvas);
        menu.showButtonIOS = Add<Image>("ButtonUnlockAll", canvas).gameObject;
        menu.showUnlockButtonIOS = Sprite("UnlockAllSold");
        menu.diamondColor = Add<Image>("ButtonFreeDiamond", canvas);
        menu.buttonFreeGiftDiamond = menu.diamondColor.gameObject;
        menu.textDiamond = Add<Text>("TextTimeLeft", menu.buttonFreeGiftDiamond);
        menu.check = Add<Image>("ButtonVolume", canvas);
        menu.UnMute = Sprite("UnMute");
        menu.Mute = Sprite("Mute");
        menu.goToSelectChar = SceneSelect.Scene_DressRoom;

        menu.loadCh = Obj("PanelNoCharacter", canvas, false);
        var slide = menu.loadCh.AddComponent<MoveCanvasStopByCode>();
        slide.target = Obj("PanelNoCharacterTarget", canvas);
        slide.speedMove = 0.5f;
        slide.switchBack = 1;
        menu.loadCh.transform.localPosition = new Vector3(0, 800);

        menu.diamondPopup = Popup("PopupDiamond", canvas);
        var popup = menu.diamondPopup.AddComponent<PopupDiamond>();
        // The popup's script shares the menu's unlock-all panel, ads panel and unlock button, so
        // both scripts act on the same objects.
        popup.showPopupUnlockAll = menu.panelUnlockAllIos;
        popup.showPopupVideoAds = menu.panelWatchAds;
        popup.showButtonIOS = menu.showButtonIOS;

        var parade = Add<RandomCharacter>("ParadeCharacter");
        var paradeModel = Model(parade.gameObject, parade.modelHelm);
        parade.animation = paradeModel.GetComponent<Animation>();
        parade.b = paradeModel.GetComponent<SkinnedMeshRenderer>();
        parade.character = paradeModel;
        parade.time = 5;
        parade.repeat = 5;
        parade.easytype = iTween.EaseType.linear;
        parade.transform.position = new Vector3(3, 0, 5);
    }

    static void DressRoom()
    {
        Add<Camera>("Main Camera");
        var room = Add<ManagerDressRoom>("ManagerDressRoom");
        // Pose control, sound control and capture share ManagerDressRoom's object; SendMessage
        // reaches every script on an object, so a message sent to ManagerDressRoom also reaches
        // them.
        var pose = room.gameObject.AddComponent<RandomPoseControll>();
        room.gameObject.AddComponent<ManagerSoundController>();
        room.snapShot = room.gameObject.AddComponent<CaptureAndSave>();
        var canvas = Obj("Canvas");

        room.showModel = Obj("ShowModel");
        room.model = Model(room.showModel, room.modelHelm);
        // helmMain is the Helms holder, the parent of Helm_1, so turning it off hides every helm
        // together.
        room.helmMain = room.modelHelm[0].transform.parent.gameObject;
        room.weaponRight = Weapon("WeaponRight", room.model);
        room.weaponLeft = Weapon("WeaponLeft", room.model);
        room.modelTexture = Named<Texture>("Skin_", 15);
        pose.animation = room.model.GetComponent<Animation>();
        room.bgTexture = Add<Image>("Background", canvas);

        room.guiController = Add<GUIController_DressRoom>("GUIController");
        // The chained assignment sets both offsets, so the top bar moves in from 300 above its
        // resting place and out to the same spot.
        var topBar = room.guiController.topBar = Add<GAui>("TopBar", canvas);
        topBar.m_MoveIn.Position = topBar.m_MoveOut.Position = new Vector3(0, 300);
        foreach (string part in new[] { "Arm", "Head1", "Head2", "Body", "Leg", "BG", "Helm", "RightArm", "LeftArm", "Pose" })
            Add<Image>("Button-" + part, topBar.gameObject);
        // These lookups by name only work after the loop above has built the buttons as active
        // objects.
        room.imgHat = GameObject.Find("Button-Helm").GetComponent<Image>();
        room.imgWeaponRight = GameObject.Find("Button-RightArm").GetComponent<Image>();
        room.imgWeaponLeft = GameObject.Find("Button-LeftArm").GetComponent<Image>();
        var dialogs = Add<GAui>("Dialogs", canvas);
        dialogs.m_MoveIn.Position = dialogs.m_MoveOut.Position = new Vector3(0, -600);
        room.guiController.dialogs = new[] { dialogs };

        room.PanelTopMainObj = Obj("PanelTopMain", canvas);
        // panel and slicedTopParts are one object; its RectTransform is added afterwards and kept
        // as abc.
        room.panel = room.slicedTopParts = Obj("PartList", room.PanelTopMainObj);
        room.abc = room.panel.AddComponent<RectTransform>();
        // Items run from 1 to 20, and item i's preview uses Weapon_i for both mesh and material,
        // the names at index i - 1 of ManagerGame's weapon lists.
        for (int i = 1; i <= 20; i++)
        {
            var item = Add<ChangePart>("Item_Part_" + i, room.panel);
            item.weapon = Weapon("Weapon", item.gameObject, i);
            // The lock starts hidden and holds the price text, so the price shows only while the
            // lock does.
            item.objLock = Obj("Lock", item.gameObject, false);
            item.textPrice = Add<Text>("Price", item.objLock);
        }

        room.PartsSlot1 = new[] { Add<GAui>("PartsSlot1", canvas).gameObject };
        room.PartsSlot2 = new[] { Add<GAui>("PartsSlot2", canvas, false).gameObject };
        room.uiShowDiamond = Obj("ShowDiamond", canvas);
        room.controllItween = Obj("PanelHolder", canvas);
        room.Part1 = Obj("Part1", room.controllItween);
        room.Part1.transform.localPosition = new Vector3(400, 0);
        room.Part2 = Obj("Part2", room.controllItween);
        room.Part2.transform.localPosition = new Vector3(-400, 0);
        room.timeToTargeted = 0.5f;

        room.slider = Add<Slider>("Slider", canvas);
        room.text = Add<Text>("TextDiamond", canvas);
        room.setShowSurprise = Obj("Surprise", canvas, false);
        room.disableWeapon = Obj("ButtonDisArmWeapon", canvas);
        room.flashBlank = Add<Image>("Flash", canvas, false);
        room.fadetime = 0.5f;
        room.showPopupSavePic = Obj("PopupSavePicture", canvas, false);
        room.showIAPShow = Obj("PopupUnlockAll", canvas, false);
        room.showPopupVideoAds = Obj("PopupWatchAds", canvas, false);
        // The diamond popup uses the same sliding Popup as the menu, while the not-enough popup is
        // a plain hidden object whose PopupDiamond gets the unlock-all and ads popups but no
        // unlock button.
        room.showPopupDiamond = Popup("PopupDiamond", canvas);
        room.showPopupNotEnDiamond = Obj("PopupNotEnoughDiamond", canvas, false);
        var notEnough = room.showPopupNotEnDiamond.AddComponent<PopupDiamond>();
        notEnough.showPopupUnlockAll = room.showIAPShow;
        notEnough.showPopupVideoAds = room.showPopupVideoAds;

        room.disHelmImg = Sprite("HelmOn");
        room.showHelmImg = Sprite("HelmOff");
        room.disArmLeftImg = Sprite("LeftArmOn");
        room.showArmLeftImg = Sprite("LeftArmOff");
        room.disArmRightImg = Sprite("RightArmOn");
        room.showArmRightImg = Sprite("RightArmOff");
    }
}
