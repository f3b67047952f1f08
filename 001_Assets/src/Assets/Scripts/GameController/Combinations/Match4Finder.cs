/// <summary>
/// a straight line of four
/// </summary>
public class Match4Finder : MatchFinder
{
    protected override bool TryFind(Match match, Lengths lengths, CustomGameField field)
    {
        // Needs exactly four: Horizontal 5 fails here, while Horizontal 4 with Vertical 3 passes
        // and adds only the row.
        if (lengths.Horizontal != 4 && lengths.Vertical != 4)
        {
            return false;
        }
        match.Type = MatchType.Match4;
        match.Horizontal = lengths.Horizontal == 4;
        match.AddLine(match.Horizontal, lengths);
        return true;
    }
}
