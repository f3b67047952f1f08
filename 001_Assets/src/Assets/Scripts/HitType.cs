/// <summary>
/// Nine kinds of hit, from single candy hits to neighbour touches.
/// </summary>
public enum HitType
{
    SingleCandyHit,
    SingleCandyHitSpecial,
    SimpleRemove,
    SecondHit,
    Fish,
    FishAndDM3,
    FishAndM4,
    TouchNeighbour,
    TouchNeighbourSpecial
}
