/*
 * Serializable data classes holding the persisted game state: settings, diamond balance, purchase
 * and ad flags, character part unlocks and saved character looks. ConfigData is the root object.
 * It nests PlayerData, which holds CharacterData, which holds PartCharacter entries, and it also
 * holds a list of PartSaveLoadCharacter records. Marking each class [Serializable] lets Unity
 * serialize the whole nested graph together.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ConfigData {
    public string   config_iap_id_unlock;
    public bool alreadySold;
    /// <summary>
    /// When true, sound is muted; ManagerMainMenu.setVolumn flips this flag and picks the mute icon
    /// from it.
    /// </summary>
    public bool checkShowIapSold;
    public bool checkRestore;
    public int diamond = 0;
    public long dateTime_FreeDiamond;
    public int freeDiamondHour;
    public bool isCheckVolumn;
    public bool isRemoveAds;
    public int slotUse;

    /// <summary>
    /// Added to diamond each time a rewarded video reports "success" in the main menu.
    /// </summary>
    public int freeDiamonGivePerRound;
    public int characterPicks;
    public int disableNumberChar;
    public PlayerData character;
    public int currentSlotNow;
    public bool slotIsFull = false;
    /// <summary>
    /// Must be non-null before the main menu's load button reads Count; an empty list makes that
    /// button open a notice panel instead of loading.
    /// </summary>
    public List<PartSaveLoadCharacter> saveCharacter;
}

[Serializable]
public class PlayerData  {
    public List<CharacterData> characterDataAll;
}
[Serializable]
public class CharacterData {
    public bool unlockCharacter = false;
    public List<PartCharacter> parts;
}
[Serializable]
public class PartCharacter {
    public int disableNumberChar;
    public PartOfCharacter part;
    public string nameParts;
    public bool unlock;
    public int price;
}



[Serializable]
public class PartSaveLoadCharacter {
    public string pose;
    public List<int> partColor;
    public int helm;
    public bool hasWeaponLeft;
    public bool hasWeaponRight;

    public int weaponLeftRenderer;
    public string weaponLeftFilter;

    public int weaponRightRenderer;
    public string weaponRightFilter;
}
