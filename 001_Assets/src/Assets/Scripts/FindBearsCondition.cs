using System.Collections.Generic;

/// <summary>
/// frozen bears found (TurnEvents.BearsFound, bumped by FrozenBear when its bear is shown).
/// checking it looks under every bear, which releases the bears whose cells are clear
/// (GameRules.TryReleaseHiddenObjects)
/// </summary>
public class FindBearsCondition : GameCondition
{
    private readonly List<FrozenBear> _bears;

    public FindBearsCondition(List<FrozenBear> bears)
    {
        this.LevelType = LevelType.FrozenBears;
        this._bears = bears;
    }

    public override int GetProgress()
    {
        return TurnEvents.BearsFound;
    }

    public override int GetProgressTarget()
    {
        return _bears.Count;
    }

    public override bool CheckCondition()
    {
        foreach (FrozenBear bear in _bears)
        {
            bear.IsFound();
        }

        return base.CheckCondition();
    }

    public bool IsAnyBearDying()
    {
        foreach (FrozenBear bear in _bears)
        {
            if (bear.IsDying)
                return true;
        }

        return false;
    }
}
