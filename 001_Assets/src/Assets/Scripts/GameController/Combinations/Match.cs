/*
 * A Match gathers the cells that are destroyed together. It starts from a center and its Lengths,
 * and a MatchFinder chain sets Type and fills CandyPositions through Add and AddLine. IsBetterThan
 * ranks it against other matches, and GetReplacement turns its type into the special candy it
 * leaves behind.
 */
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// cells destroyed together, found around a center cell; its type says which special candy it makes
/// </summary>
public class Match
{
    /// <summary>
    /// Shared empty result with Type None, no cells and no Info.
    /// </summary>
    public static readonly Match None = new Match();

    public int Id { get; set; }
    public MatchType Type { get; set; }
    /// <summary>
    /// Add keeps this list free of duplicates and nulls, but Combination.Normalize edits it
    /// directly.
    /// </summary>
    public List<GamePosition> CandyPositions = new List<GamePosition>();
    public CandyInfo Info { get; private set; }
    public bool Horizontal;

    private readonly GamePosition _center;
    private readonly Lengths _lengths;

    public Match()
    {
        Type = MatchType.None;
    }

    /// <summary>
    /// Single-candy match: the candy's cell is both the center and the first member.
    /// </summary>
    public Match(Candy candy)
    {
        Info = candy.Info;
        _center = candy.Position;
        Add(candy.Position);
    }

    /// <summary>
    /// Starts with no cells for a finder to fill, and keeps the lengths that CanBeCompleted needs.
    /// </summary>
    public Match(CandyInfo info, GamePosition pos, Lengths lengths)
    {
        Info = info;
        _center = pos;
        _lengths = lengths;
    }

    /// <param name="pos">the cell the candy lands on</param>
    /// <param name="switchPos">the cell it comes from</param>
    public Match(CandyInfo info, GamePosition pos, GamePosition switchPos, Lengths lengths) : this(info, pos, lengths)
    {
    }

    public void Add(GamePosition pos)
    {
        if (pos != null && !Contains(pos))
        {
            CandyPositions.Add(pos);
        }
    }

    public bool Contains(GamePosition pos)
    {
        return pos != null && CandyPositions.Contains(pos);
    }

    public GamePosition GetCenter()
    {
        // Without a stored center, the first cell is used instead, or GamePosition.Empty when
        // there are no cells.
        return _center ?? (CandyPositions.Count > 0 ? CandyPositions[0] : GamePosition.Empty);
    }

    // the center and the similar candies on its row and/or column
    public void AddLine(bool horizontal, Lengths lengths)
    {
        GamePosition center = GetCenter();
        Add(center);
        // Example: Left 1 and Right 2 run i from -1 to 2, adding x-1 through x+2; Add ignores the
        // repeated center.
        int from = horizontal ? -lengths.Left : -lengths.Down;
        int to = horizontal ? lengths.Right : lengths.Up;
        for (int i = from; i <= to; i++)
        {
            Add(horizontal ? new GamePosition(center.x + i, center.y) : new GamePosition(center.x, center.y + i));
        }
    }

    public bool HasOneColor(Lengths lengths, CustomGameField field)
    {
        // Every arm cell must have exactly Info.Color, and a match with no Info or no colour fails
        // at once.
        if (Info == null || Info.Color == CandyColor.None)
        {
            return false;
        }
        GamePosition center = GetCenter();
        foreach (var dir in GamePosition.Direct4)
        {
            // Any direction other than left, right or up takes the Down length.
            int count = dir.Equals(GamePosition.DirLeft) ? lengths.Left
                : dir.Equals(GamePosition.DirRight) ? lengths.Right
                : dir.Equals(GamePosition.DirUp) ? lengths.Up : lengths.Down;
            for (int i = 1; i <= count; i++)
            {
                Candy candy = field.GetCandy(center + dir * i);
                if (candy == null || candy.Color != Info.Color)
                {
                    return false;
                }
            }
        }
        return true;
    }

    // a line of three or a square of four can still be made from these lengths
    public bool CanBeCompleted()
    {
        // Example: Left 1 and Down 1 give lines of two each but allow a square corner, so the
        // result is true; Left 1 alone gives false.
        return _lengths != null && (_lengths.Horizontal >= 3 || _lengths.Vertical >= 3
                                    || _lengths.Left + _lengths.Right > 0 && _lengths.Up + _lengths.Down > 0);
    }

    public bool IsComplete()
    {
        return Type != MatchType.None && CandyPositions.Count > 0;
    }

    private static int Rank(MatchType type)
    {
        // JellyBear ranks the same as None, and any type not listed ranks above ColoredMatch5.
        switch (type)
        {
            case MatchType.None:
            case MatchType.JellyBear:
                return 0;
            case MatchType.Match3:
                return 1;
            case MatchType.Fish:
                return 2;
            case MatchType.Match4:
                return 3;
            case MatchType.DoubleMatch3:
                return 4;
            case MatchType.Match5:
                return 5;
            case MatchType.ColoredMatch5:
                return 6;
            default:
                return 7;
        }
    }

    public bool IsBetterThan(Match other)
    {
        int rank = Rank(Type), otherRank = Rank(other.Type);
        // Example: Match4 beats Fish by rank; two Match3 compare by cell count, and with equal
        // counts neither is better.
        return rank > otherRank || rank == otherRank && CandyPositions.Count > other.CandyPositions.Count;
    }

    public bool Equals(Match other)
    {
        // Order does not matter: the matches are equal when they have the same type, the same
        // count and every cell contained.
        return other != null && other.Type == Type && other.CandyPositions.Count == CandyPositions.Count
               && CandyPositions.All(other.CandyPositions.Contains);
    }

    public GamePosition GetCandyPosition(ElementType type, CandyField field)
    {
        foreach (var pos in CandyPositions)
        {
            Candy candy = field.GetCandy(pos);
            if (candy != null && candy.ElementType == type)
            {
                return pos;
            }
        }
        // Falls back to the center when no cell holds that element type.
        return GetCenter();
    }

    /// <summary>
    /// the special candy that the match leaves behind, or null
    /// </summary>
    public CandyInfo GetReplacement()
    {
        CandyColor color = Info != null ? Info.Color : CandyColor.None;
        switch (Type)
        {
            case MatchType.Match4:
                // A horizontal line of four makes SuperMatch4V and a vertical one makes
                // SuperMatch4H; only Match4Finder sets Horizontal.
                return new CandyInfo(Horizontal ? ElementType.SuperMatch4V : ElementType.SuperMatch4H, color);
            case MatchType.DoubleMatch3:
                return new CandyInfo(ElementType.SuperDoubleMatch3, color);
            case MatchType.Fish:
                return new CandyInfo(ElementType.SuperFish, color);
            case MatchType.Match5:
                // The match-five candy gets no colour.
                return new CandyInfo(ElementType.SuperMatch5, CandyColor.None);
            case MatchType.ColoredMatch5:
                return new CandyInfo(ElementType.SuperColoredMatch5, color);
            default:
                return null;
        }
    }

    public override string ToString()
    {
        // Reads as Type#Id[cells separated by spaces].
        return Type + "#" + Id + "[" + string.Join(" ", CandyPositions.Select(p => p.ToString()).ToArray()) + "]";
    }
}
