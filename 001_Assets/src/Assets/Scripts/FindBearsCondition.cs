using System.Collections.Generic;
using UnityEngine;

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

    // the bears go under the ice of the part just built: each one lies over the middle of its cells, small and
    // maybe turned (FrozenBear.SetScaleAndRotation); it grows to its full size when it is found
    public void PlaceBears(Transform parent)
    {
        foreach (FrozenBear bear in _bears)
        {
            Vector3 center = Vector3.zero;
            foreach (GamePosition pos in bear.Positions)
            {
                center += pos.ToVector3(-5f) / bear.Positions.Count;
            }
            var holder = new GameObject("FrozenBearPlace");
            holder.transform.SetParent(parent);
            holder.transform.localPosition = center;
            bear.BearGameObject = new GameObject("FrozenBear");
            bear.BearGameObject.transform.SetParent(holder.transform);
            bear.BearGameObject.transform.localPosition = Vector3.zero;
            bear.BearGameObject.AddComponent<SpriteRenderer>().sprite = ResourseManager.GetSprite("frozen_bear");
            bear.SetScaleAndRotation();
        }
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
