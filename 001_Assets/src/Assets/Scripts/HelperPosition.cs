/// <summary>
/// Three placement choices for a helper: top, bottom or center.
/// </summary>
public enum HelperPosition
{
    Top,
    Bottom,
    Center
}
