public static class Defines
{
    // levels are loaded as Level(n + ShiftLevels)
    public const int ShiftLevels = 0;

    // size of a board cell in world units
    public const float CellSize = 10f;
}
