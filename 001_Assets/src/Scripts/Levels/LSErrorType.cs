/// <summary>
/// what LevelSettings.AreValid finds wrong in a level
/// </summary>
public enum LSErrorType
{
    NoErrors,
    WrongLevelType,
    TooManyLevelParts,
    OddBearTargetCells,
    TooManyLevelRegions,
    NoSodaPositions,
    OddSodaSettings
}
