/// <summary>
/// direction of candy falling (DirectionMatrix), of soda and of spawners
/// </summary>
public enum Dir
{
    None,
    D,
    U,
    L,
    R
}
