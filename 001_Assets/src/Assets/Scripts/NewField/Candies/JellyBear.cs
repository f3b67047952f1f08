/// <summary>
/// jelly bear: does not match and cannot be switched; it is taken when it has passed the rope (its target cells,
/// or the top row of the view)
/// </summary>
public class JellyBear : LogicCandy
{
    public JellyBear() : base(ElementType.JellyBear)
    {
    }

    public override LogicElement CreateInstance()
    {
        return new JellyBear();
    }

    public override bool CanBeMatched
    {
        get { return false; }
    }

    public override bool IsSwitchable
    {
        get { return false; }
    }

    public override bool ProtectsBrick
    {
        get { return true; }
    }

    public override int Score
    {
        get { return 100; }
    }

    public bool PassedTheRope
    {
        get
        {
            if (Position.Equals(GamePosition.Empty))
            {
                return false;
            }
            var targets = GameRules.I.CurrentLevelPart.BearTargetCells;
            if (targets != null && targets.Count > 0)
            {
                // past the rope: at or above a target cell of its column (it may rise past it in one fall)
                return targets.Exists(t => t.x == Position.x && Position.y >= t.y);
            }
            return Position.y >= CameraManager.MaxY;
        }
    }

    public override bool ApplyHit(Hit hit)
    {
        return hit.Match != null && hit.Match.Type == MatchType.JellyBear;
    }

    public override void OnRemoved(Hit hit)
    {
        SoundManager.I.PlaySodaBear();
        if (GuiManager.Instance != null)
        {
            GuiManager.Instance.UpdateProgressCounter(TurnEvents.BearsCollected, true);
        }
    }

    public override string GetName()
    {
        return "bear";
    }
}
