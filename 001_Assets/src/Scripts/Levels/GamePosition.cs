using UnityEngine;

/// <summary>
/// a cell of the board: x is the column from the left, y the row from the bottom, both from 1.
/// also used as a direction (DirUp, Direct4...). equal when x and y are equal.
/// </summary>
public class GamePosition
{
    public int x;
    public int y;

    public static readonly GamePosition Empty = new GamePosition(-1, -1);

    public static readonly GamePosition DirUp = new GamePosition(0, 1);
    public static readonly GamePosition DirDown = new GamePosition(0, -1);
    public static readonly GamePosition DirLeft = new GamePosition(-1, 0);
    public static readonly GamePosition DirRight = new GamePosition(1, 0);

    public static readonly GamePosition[] Direct4 =
        new GamePosition[]
        {
            DirUp, DirRight, DirDown, DirLeft
        };

    public static readonly GamePosition[] Direct8 =
        new GamePosition[]
        {
            new GamePosition(0, 1), new GamePosition(1, 1), new GamePosition(1, 0), new GamePosition(1, -1),
            new GamePosition(0, -1), new GamePosition(-1, -1), new GamePosition(-1, 0), new GamePosition(-1, 1)
        };

    public GamePosition(int x, int y)
    {
        this.x = x;
        this.y = y;
    }

    public GamePosition(GamePosition position)
    {
        this.x = position.x;
        this.y = position.y;
    }

    public GamePosition CreateCopy()
    {
        return new GamePosition(x, y);
    }

    public GamePosition GetNeighbor(GamePosition direction)
    {
        return this + direction;
    }

    /// <summary>
    /// position of the cell's centre in the board's local space
    /// </summary>
    public Vector3 ToVector3(float z)
    {
        return new Vector3(x * Defines.CellSize, y * Defines.CellSize, z);
    }

    public static GamePosition GetDirection(Dir dir)
    {
        switch (dir)
        {
            case Dir.U:
                return new GamePosition(DirUp);
            case Dir.D:
                return new GamePosition(DirDown);
            case Dir.L:
                return new GamePosition(DirLeft);
            case Dir.R:
                return new GamePosition(DirRight);
            default:
                return new GamePosition(0, 0);
        }
    }

    /// <summary>
    /// direction of the step from one position to the next one
    /// </summary>
    public static Dir GetDir(GamePosition from, GamePosition to)
    {
        int dx = to.x - from.x;
        int dy = to.y - from.y;
        if (dx == 0 && dy == 0)
            return Dir.None;
        if (Mathf.Abs(dx) >= Mathf.Abs(dy))
            return dx > 0 ? Dir.R : Dir.L;
        return dy > 0 ? Dir.U : Dir.D;
    }

    /// <summary>
    /// the cells two steps away that lie behind a neighbour of Direct8:
    /// three behind a corner, one behind a side
    /// </summary>
    public static GamePosition[] GetDirect16PositionsByDirect8Position(GamePosition direct8)
    {
        if (direct8.x != 0 && direct8.y != 0)
        {
            return new GamePosition[]
            {
                new GamePosition(direct8.x * 2, direct8.y * 2),
                new GamePosition(direct8.x * 2, direct8.y),
                new GamePosition(direct8.x, direct8.y * 2)
            };
        }

        return new GamePosition[] { direct8 * 2 };
    }

    public static GamePosition operator +(GamePosition a, GamePosition b)
    {
        return new GamePosition(a.x + b.x, a.y + b.y);
    }

    public static GamePosition operator -(GamePosition a, GamePosition b)
    {
        return new GamePosition(a.x - b.x, a.y - b.y);
    }

    public static GamePosition operator *(GamePosition a, int k)
    {
        return new GamePosition(a.x * k, a.y * k);
    }

    public override bool Equals(object obj)
    {
        GamePosition other = obj as GamePosition;
        return other != null && other.x == x && other.y == y;
    }

    public override int GetHashCode()
    {
        return x * 397 ^ y;
    }

    public override string ToString()
    {
        return "(" + x + ", " + y + ")";
    }
}
