/// <summary>
/// a square of four (and the lines of three through its corner)
/// </summary>
public class FishMatchFinder : MatchFinder
{
    /// <summary>
    /// Tries the corners in the order dx -1 then 1, dy -1 then 1, and takes the first that fits.
    /// For example, with only Left 1 and Up 1 non-zero, the single corner (x-1, y+1) is the only
    /// one tried.
    /// </summary>
    protected override bool TryFind(Match match, Lengths lengths, CustomGameField field)
    {
        GamePosition center = match.GetCenter();
        foreach (int dx in new[] { -1, 1 })
        {
            // A side with no similar candy next to the center cannot hold a square, because both
            // cells beside the corner must be similar.
            if (dx < 0 ? lengths.Left == 0 : lengths.Right == 0)
            {
                continue;
            }
            foreach (int dy in new[] { -1, 1 })
            {
                if (dy < 0 ? lengths.Down == 0 : lengths.Up == 0)
                {
                    continue;
                }
                var corner = new GamePosition(center.x + dx, center.y + dy);
                Candy candy = field.GetCandy(corner);
                // A super candy in the corner must also have exactly the match's colour, not just
                // be similar.
                if (candy == null || !candy.CanBeMatched || !GameField.I.IsPosInView(corner) || !candy.IsSimilar(match.Info)
                    || candy.IsSuperCandy && candy.Color != match.Info.Color)
                {
                    continue;
                }
                match.Type = MatchType.Fish;
                match.Add(center);
                match.Add(new GamePosition(center.x + dx, center.y));
                match.Add(new GamePosition(center.x, center.y + dy));
                match.Add(corner);
                // Lines of three through the center are added to the square.
                if (lengths.Horizontal >= 3)
                {
                    match.AddLine(true, lengths);
                }
                if (lengths.Vertical >= 3)
                {
                    match.AddLine(false, lengths);
                }
                return true;
            }
        }
        return false;
    }
}
