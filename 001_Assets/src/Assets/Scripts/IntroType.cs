/// <summary>
/// what a tutorial step shows
/// </summary>
public enum IntroType
{
    Match,
    Goal,
    Booster,
    Info
}
