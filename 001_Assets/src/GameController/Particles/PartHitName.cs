/// <summary>
/// Names of particle hit effects, such as single hits, explosions and waves.
/// </summary>
public enum PartHitName
{
    SingleHit,
    SingleHitBig,
    FishTarget,
    BubbleHit,
    CircleHit,
    Explosion,
    Emission,
    Wave,
    MegaExplosion,
    HoneyBubble
}
