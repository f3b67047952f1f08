/*
 * A layer's behaviour comes from its Flags bitmask and a layer count. IsAffectedByHit maps each
 * hit type to one flag after filtering repeated touch hits. ApplyHit records the hit's match,
 * takes one layer and plays the subclass sound. Once the count reaches zero CanBeDestroyed is
 * true. OnEndOfDestroyPhase forgets the recorded matches, so the next phase starts fresh.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// the rules of one brick layer: its flags, how many hits it still takes (EvolutionValue) and which hits reach it.
/// touch hits of one match take one layer only (AlreadyHit).
/// </summary>
public abstract class LogicBrick : LogicElement
{
    public const int RegularFlags = 2319;

    public int Flags;
    public bool Even;
    /// <summary>
    /// subclasses lower this in their constructors; the count itself starts at 1 whatever the
    /// maximum.
    /// </summary>
    public int MaxEvolutionValue = 6;

    private int _evolutionValue = 1;
    private readonly List<Match> _touchedBy = new List<Match>();

    protected LogicBrick(ElementType type) : base(type)
    {
        RewardInfo.OnDestroy = 10;
    }

    public int EvolutionValue
    {
        get { return _evolutionValue; }
        // clamped only from above: with a maximum of 2, setting 5 gives 2; decrements can take it
        // to zero or below.
        set { _evolutionValue = Mathf.Min(value, MaxEvolutionValue); }
    }

    public int Reward
    {
        get { return RewardInfo.OnDestroy; }
    }

    protected abstract string GetIconName();

    public string IconName
    {
        get { return GetIconName(); }
    }

    // depth of the sprite: bricks that cover their candy are drawn in front of it (candies are at -10)
    public virtual float Z
    {
        get { return 0f; }
    }

    public override string GetName()
    {
        return ElementType.ToString();
    }

    public bool CheckFlag(BrickFlag flag)
    {
        return (Flags & (int) flag) != 0;
    }

    public void SetFlag(BrickFlag flag, bool value = true)
    {
        Flags = value ? Flags | (int) flag : Flags & ~(int) flag;
    }

    public virtual bool CanContainCandy()
    {
        return CheckFlag(BrickFlag.CanContainCandy);
    }

    public virtual bool IsAffectedByHit(Hit hit)
    {
        // checked first, so a brick beside several cells of one match loses one layer, not one per
        // cell.
        if (AlreadyHit(hit))
        {
            return false;
        }

        switch (hit.Type)
        {
            case HitType.TouchNeighbour:
            case HitType.TouchNeighbourSpecial:
                return CheckFlag(BrickFlag.ReactsToTouchNeighbour);
            case HitType.SingleCandyHit:
            case HitType.SecondHit:
                return CheckFlag(BrickFlag.ReactsToCandyHit);
            case HitType.SingleCandyHitSpecial:
            case HitType.Fish:
            case HitType.FishAndDM3:
            case HitType.FishAndM4:
                return CheckFlag(BrickFlag.ReactsToSpecialHit);
            // any other hit type never reaches a brick.
            default:
                return false;
        }
    }

    protected bool AlreadyHit(Hit hit)
    {
        bool touch = hit.Type == HitType.TouchNeighbour || hit.Type == HitType.TouchNeighbourSpecial;
        // only touch hits are filtered; candy and special hits of the same match each take a
        // layer, and a hit with no match is never filtered.
        return touch && hit.Match != null && _touchedBy.Contains(hit.Match);
    }

    public virtual void ApplyHit(Hit hit)
    {
        if (hit.Match != null)
        {
            // recorded for every hit type, so after a candy hit from a match, a touch hit from
            // that same match is refused.
            _touchedBy.Add(hit.Match);
        }
        // e.g. a two-layer cupcake goes 2 to 1 to 0, and only then CanBeDestroyed is true.
        EvolutionValue--;
        // overrides of PlayHitSound call the sound manager without checking it, so the null check
        // lives here.
        if (Sound != null)
        {
            PlayHitSound();
        }
    }

    protected virtual void PlayHitSound()
    {
    }

    public virtual bool CanBeDestroyed()
    {
        return EvolutionValue <= 0;
    }

    public virtual void OnFollowerSet(LogicBrick follower)
    {
    }

    public virtual void OnEndOfDestroyPhase()
    {
        // without this the list keeps growing, and a match kept from an earlier phase would go on
        // blocking touch hits.
        _touchedBy.Clear();
    }

    public virtual Color ToRGBcolor()
    {
        return Color.white;
    }

    // the goal counter changed: show it on the player's panel
    public static void UpdateProgress()
    {
        if (GuiManager.Instance != null && GuiManager.Instance.GuiPlayerForm != null
            && GameRules.I != null && GameRules.I.VictoryCondition != null)
        {
            // does nothing until the panel and the level's victory condition exist.
            GuiManager.Instance.UpdateProgressCounter(GameRules.I.VictoryCondition.GetProgress(), true);
        }
    }

    protected static SoundManager Sound
    {
        get { return SoundManager.I; }
    }
}
