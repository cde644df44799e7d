/// <summary>
/// The panel the dress room shows; SwitchPart and ItweenSwitch set it.
/// </summary>
public enum DressPart {
    Part1,
    Part2,
    Part3,
    Part4
}
