/// <summary>
/// the two cells the player switches; kept for the destroy phase that follows the switch
/// </summary>
public class Selector
{
    private GamePosition _first;
    private GamePosition _second;

    public bool IsBusy { get; set; }

    public void Clear()
    {
        _first = null;
        _second = null;
    }

    public void Select(GamePosition first, GamePosition second)
    {
        _first = first;
        _second = second;
    }

    public GamePosition GetFirstElement()
    {
        return _first;
    }

    public GamePosition GetSecondElement()
    {
        return _second;
    }

    public bool Contains(GamePosition pos)
    {
        return pos != null && (pos.Equals(_first) || pos.Equals(_second));
    }
}
