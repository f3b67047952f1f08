/// <summary>
/// the candy field as it would be with two cells switched (to look for possible moves)
/// </summary>
public class SwitchedField : CustomGameField
{
    private readonly CustomGameField _source;
    public readonly GamePosition First;
    public readonly GamePosition Second;

    public SwitchedField(CustomGameField source, GamePosition first, GamePosition second)
    {
        _source = source;
        First = first;
        Second = second;
    }

    public override GameElement GetElement(GamePosition pos)
    {
        if (pos == null)
        {
            return null;
        }
        return _source.GetElement(pos.Equals(First) ? Second : pos.Equals(Second) ? First : pos);
    }

    public bool IsSwitchPair(GamePosition pos)
    {
        return pos != null && (pos.Equals(First) || pos.Equals(Second));
    }
}
