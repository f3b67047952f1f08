using System.Collections.Generic;

/// <summary>
/// the score pop-ups waiting to be shown: the board queues one per reward (cell, points, candy colour),
/// GuiManager.UpdateScoresCounter places each of them over the board and empties the queue
/// </summary>
public class ScoresManager
{
    public class ScoreInfo
    {
        public GamePosition position;
        public int scores;
        public CandyColor color;

        public ScoreInfo(GamePosition position, int scores, CandyColor color)
        {
            this.position = position;
            this.scores = scores;
            this.color = color;
        }
    }

    /// <summary>
    /// Created on first access to Instance; all callers share this one queue.
    /// </summary>
    private static ScoresManager _instance;

    /// <summary>
    /// The reference is readonly but the contents are not; whoever shows the pop-ups must dequeue
    /// them.
    /// </summary>
    public readonly Queue<ScoreInfo> Queue = new Queue<ScoreInfo>();

    public static ScoresManager Instance
    {
        get { return _instance ?? (_instance = new ScoresManager()); }
    }
}
