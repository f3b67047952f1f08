using System.Collections.Generic;

/// <summary>
/// fish (from a square of four): when it goes a fish flies to a target cell (bottles first) and hits it
/// </summary>
public class SCandyFish : LogicCandy
{
    public SCandyFish() : base(ElementType.SuperFish)
    {
    }

    public override LogicElement CreateInstance()
    {
        return new SCandyFish();
    }

    public override bool IsSuperCandy
    {
        get { return true; }
    }

    public override void OnRemoved(Hit hit)
    {
        GamePosition target = HitsManager.GetFishTarget(GameField, new List<GamePosition> { Position });
        if (target != null)
        {
            GameField.AddHit(new HitFish(HitType.Fish, hit.Match ?? Match.None, target, Position, new CandyInfo(ElementType.SuperFish, Info.Color)));
        }
    }

    public override string GetName()
    {
        return "fish_" + ColorName;
    }
}
