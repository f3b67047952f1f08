/// <summary>
/// two crossing lines of three (L or T)
/// </summary>
public class DoubleMatch3Finder : MatchFinder
{
    protected override bool TryFind(Match match, Lengths lengths, CustomGameField field)
    {
        if (lengths.Horizontal < 3 || lengths.Vertical < 3)
        {
            return false;
        }
        match.Type = MatchType.DoubleMatch3;
        match.AddLine(true, lengths);
        match.AddLine(false, lengths);
        return true;
    }
}
