/// <summary>
/// how a sprite button behaves: a plain button, or a toggle that flips its checked state on each click
/// </summary>
public enum ButtonStyle
{
    /// <summary>
    /// Unity stores enum fields by value, so reordering changes the style of existing buttons.
    /// </summary>
    NormalButton,
    TogleButton
}
