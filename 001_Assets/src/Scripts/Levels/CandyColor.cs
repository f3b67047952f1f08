/// <summary>
/// Candy colors: None and Random come before the seven concrete colors.
/// </summary>
public enum CandyColor
{
    None,
    Random,
    Yellow,
    Blue,
    DarkBlue,
    Green,
    Orange,
    Red,
    Purple
}
