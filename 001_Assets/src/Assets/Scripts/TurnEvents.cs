/// <summary>
/// what happened on the board: goal counters kept over the level, flags kept over one turn (Clear)
/// </summary>
public static class TurnEvents
{
    public static bool IsLevelFinished;
    public static int MovesOnLastChocoGumCheck;
    public static int ScoresCollected;
    public static int ShufflesOnCurrentTurn;
    public static bool WasFieldShuffled;
    public static bool WasChocoGumHit;
    public static bool WasSwirlHit;

    public static int BearsCollected;
    public static int GumLeft;
    public static int ChocolateLeft;
    public static int BottlesCollected;
    public static int BearsFound;
    public static int HoneyBearsCollected;

    public static void Clear()
    {
        WasFieldShuffled = false;
        WasChocoGumHit = false;
        WasSwirlHit = false;
    }

    public static void BearFoundTrigger()
    {
        BearsFound++;
        GuiManager.Instance.UpdateProgressCounter(BearsFound, true);
    }
}
