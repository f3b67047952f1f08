/// <summary>
/// screen height:width classes; the numeric order is the order of Interface.Interfaces and Form.ScaleSet
/// </summary>
public enum ScreenRatio
{
    /// <summary>
    /// values are positional indexes; a new ratio goes last, or every later index shifts
    /// </summary>
    R5x3,
    R16x9,
    R1x1,
    R3x2,
    R4x3,
    R16x10
}
