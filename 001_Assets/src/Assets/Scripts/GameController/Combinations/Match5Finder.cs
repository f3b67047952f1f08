/// <summary>
/// a straight line of five or more
/// </summary>
public class Match5Finder : MatchFinder
{
    protected override bool TryFind(Match match, Lengths lengths, CustomGameField field)
    {
        if (lengths.Horizontal < 5 && lengths.Vertical < 5)
        {
            return false;
        }
        match.Type = MatchType.Match5;
        match.AddLine(lengths.Horizontal >= 5, lengths);
        return true;
    }
}
