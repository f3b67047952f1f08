/// <summary>
/// Kinds of pooled objects; PoolManager maps all but ParticleEffect to a prefab.
/// </summary>
public enum PoolElementType
{
    ParticleEffect,
    Fish,
    LightningChain,
    Scores,
    Stretcher
}
