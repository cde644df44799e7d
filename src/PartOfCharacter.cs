/// <summary>
/// A part's index in CharacterData.parts; ManagerDressRoom tests Helm (5), Weapon (6),
/// BackGround (7) and Pose (8) by number.
/// </summary>
public enum PartOfCharacter {
    Arm,
    Head1,
    Head2,
    Body,
    Leg,
    Helm,
    Weapon,
    BackGround,
    Pose
}
