/// <summary>
/// two cells switched by the player; the order does not matter
/// </summary>
public class PositionsPair
{
    public readonly GamePosition First;
    public readonly GamePosition Second;

    public PositionsPair(GamePosition first, GamePosition second)
    {
        First = first;
        Second = second;
    }

    public override bool Equals(object obj)
    {
        var other = obj as PositionsPair;
        // Either order counts, so (a, b) equals (b, a).
        return other != null && (First.Equals(other.First) && Second.Equals(other.Second)
                                 || First.Equals(other.Second) && Second.Equals(other.First));
    }

    public override int GetHashCode()
    {
        // XOR is symmetric, so swapped pairs get the same hash, as Equals requires; a cell paired
        // with itself hashes to 0.
        return First.GetHashCode() ^ Second.GetHashCode();
    }
}
