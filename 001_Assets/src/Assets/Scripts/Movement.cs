/// <summary>
/// durations (seconds) of candy moves
/// </summary>
public static class Movement
{
    public const float WrongSwitchTime = 0.15f;
    public const float SwitchTime = 0.2f;
    public const float FallTimePerCell = 0.1f;
    public const float DestroyTime = 0.2f;
    public const float FishFlightTime = 0.5f;
}
