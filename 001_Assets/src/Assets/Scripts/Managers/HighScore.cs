// A friend's score on a level (SyncScoresManager.GetLevelHighScore).
public struct HighScore
{
    /// <summary>
    /// Null when no raw id is mapped to the friend's hash, and also in the unused slots of the
    /// three-entry result.
    /// </summary>
    public string SocialId;
    public int Level;
    public int Score;
}
