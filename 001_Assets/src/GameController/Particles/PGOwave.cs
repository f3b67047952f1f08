/// <summary>
/// a wave effect over the board (a pooled particle effect at a cell)
/// </summary>
public class PGOwave : PGO
{
    public static PGOwave Instance { get; protected set; }

    void Awake() { if (Instance == null) Instance = this; }
}
