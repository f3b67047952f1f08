/// <summary>
/// delays (seconds) of hits after they are queued
/// </summary>
public static class Delay
{
    public const float None = 0f;
    public const float BetweenHits = 0.15f;
    public const float Match4 = 0.05f;
    public const float M5 = 0.6f;
    public const float SodaCrush = 0.3f;
}
