/// <summary>
/// Names the kinds of level; None, listed first, is the enum's default value (0).
/// </summary>
public enum LevelType
{
    None,
    JellyBears,
    Chocolate,
    Gum,
    Bottles,
    FrozenBears,
    HoneyBears
}
