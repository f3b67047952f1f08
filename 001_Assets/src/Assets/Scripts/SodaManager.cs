using System.Collections.Generic;

/// <summary>
/// the soda on the board: its top row in each column (cells at or below it are in soda);
/// it starts from the level part's initial positions and rises when bottles pop
/// </summary>
public class SodaManager
{
    private static SodaManager _instance;
    private readonly Dictionary<int, int> _levels = new Dictionary<int, int>();
    private int _maxLevel;

    public static SodaManager I
    {
        get { return _instance ?? (_instance = new SodaManager()); }
    }

    public void Clear()
    {
        _levels.Clear();
    }

    public void SetInitialSoda(InitialSodaPositions positions)
    {
        _levels.Clear();
        _maxLevel = GameRules.I.CurrentLevelPart.Height;
        foreach (GamePosition pos in positions.Positions)
        {
            _levels[pos.x] = pos.y;
        }
        Rise(positions.InitialNumberToRise);
    }

    public void Rise(int rows)
    {
        foreach (int x in new List<int>(_levels.Keys))
        {
            _levels[x] = System.Math.Min(_levels[x] + rows, _maxLevel);
        }
        UpdateBricks();
    }

    // the bricks know whether they are in soda (their candies rise there)
    private void UpdateBricks()
    {
        BricksField bricks = GameField.I.BricksField;
        if (bricks == null)
        {
            return;
        }
        for (int x = 1; x <= bricks.Width; x++)
        {
            for (int y = 1; y <= bricks.Height; y++)
            {
                var pos = new GamePosition(x, y);
                for (Brick brick = bricks.GetBrick(pos); brick != null; brick = brick.Follower)
                {
                    brick.InSoda = IsInSoda(pos);
                }
            }
        }
    }

    public bool IsInSoda(GamePosition pos)
    {
        int level;
        return pos != null && pos.y >= 1 && _levels.TryGetValue(pos.x, out level) && pos.y <= level;
    }
}
