/// <summary>
/// a possible move: the switch of two cells and the match it makes
/// </summary>
public class Combination
{
    public PositionsPair SwitchPair;
    public Match Match;

    public Combination(PositionsPair switchPair, Match match)
    {
        SwitchPair = switchPair;
        Match = match;
    }

    public bool PairEquals(PositionsPair pair)
    {
        return SwitchPair.Equals(pair);
    }

    public bool IsBetterThan(Combination other)
    {
        return Match.IsBetterThan(other.Match);
    }

    /// <summary>
    /// the match is found where the candy lands; the hint shows the candy where it is now
    /// </summary>
    public void Normalize()
    {
        GamePosition landing = Match.GetCenter();
        GamePosition from = landing.Equals(SwitchPair.First) ? SwitchPair.Second : SwitchPair.First;
        if (Match.Contains(landing) && !Match.Contains(from))
        {
            Match.CandyPositions.Remove(landing);
            Match.CandyPositions.Add(from);
        }
    }

    public override bool Equals(object obj)
    {
        var other = obj as Combination;
        return other != null && SwitchPair.Equals(other.SwitchPair) && Match.Equals(other.Match);
    }

    public override int GetHashCode()
    {
        return SwitchPair.GetHashCode();
    }
}
