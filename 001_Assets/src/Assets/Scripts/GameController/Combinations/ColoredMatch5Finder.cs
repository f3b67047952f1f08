/// <summary>
/// a line of five with a crossing line of three
/// </summary>
public class ColoredMatch5Finder : MatchFinder
{
    protected override bool TryFind(Match match, Lengths lengths, CustomGameField field)
    {
        if (!(lengths.Horizontal >= 5 && lengths.Vertical >= 3 || lengths.Vertical >= 5 && lengths.Horizontal >= 3))
        {
            return false;
        }
        match.Type = MatchType.ColoredMatch5;
        match.AddLine(true, lengths);
        match.AddLine(false, lengths);
        return true;
    }
}
