using UnityEngine;

/// <summary>
/// a honey bear in 1..6 layers of honey (no candy): freed when the last layer goes, which counts for the goal
/// </summary>
public class HoneyBearBrick : LogicBrick
{
    public HoneyBearBrick() : base(ElementType.HoneyBearBrick)
    {
        RewardInfo.OnDestroy = 50;
        Flags = (int) (BrickFlag.StopCandyFalling | BrickFlag.ReactsToTouchNeighbour | BrickFlag.ReactsToSpecialHit);
    }

    public override LogicElement CreateInstance()
    {
        return new HoneyBearBrick();
    }

    protected override string GetIconName()
    {
        return "honey_bear_" + EvolutionValue;
    }

    public override void DestroyElement()
    {
        TurnEvents.HoneyBearsCollected++;
        if (Sound != null)
        {
            Sound.PlayHoneyDestroy();
        }
        UpdateProgress();
        base.DestroyElement();
    }

    public override Color ToRGBcolor()
    {
        return new Color(1f, 0.75f, 0.2f);
    }
}
