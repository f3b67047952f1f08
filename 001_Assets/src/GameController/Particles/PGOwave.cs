using UnityEngine;

/// <summary>
/// a wave effect over the board (a pooled particle effect at a cell)
/// </summary>
public class PGOwave : PGO
{
    public static PGOwave Instance { get; protected set; }

    void Awake() { Instance = Instance ?? this; }

    public static void PlaceIt(GamePosition pos, float time)
    {
        ParticleManager.ShowEffect(PartHitName.Wave, pos, time, Color.white);
    }
}
