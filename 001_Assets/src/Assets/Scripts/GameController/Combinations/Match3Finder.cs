/// <summary>
/// a straight line of three
/// </summary>
public class Match3Finder : MatchFinder
{
    protected override bool TryFind(Match match, Lengths lengths, CustomGameField field)
    {
        if (lengths.Horizontal < 3 && lengths.Vertical < 3)
        {
            return false;
        }
        match.Type = MatchType.Match3;
        // When both the row and the column reach three, only the row is added, so the column's
        // candies are left out.
        match.AddLine(lengths.Horizontal >= 3, lengths);
        return true;
    }
}
