/// <summary>
/// width x height (in cells) of a hidden object (FrozenBear)
/// </summary>
public enum HiddenObjectSize
{
    S1x2,
    S2x1,
    S2x4,
    S4x2,
    S3x6,
    S6x3
}
