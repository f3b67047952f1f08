/// <summary>
/// one link of the chain that classifies a match (best kind first); a link that does not fit passes it on
/// </summary>
public abstract class MatchFinder
{
    private MatchFinder _successor;

    public void SetSuccessor(MatchFinder successor)
    {
        _successor = successor;
    }

    public void FindMatch(Match match, Lengths lengths, CustomGameField field)
    {
        if (!TryFind(match, lengths, field) && _successor != null)
        {
            _successor.FindMatch(match, lengths, field);
        }
    }

    protected abstract bool TryFind(Match match, Lengths lengths, CustomGameField field);
}
