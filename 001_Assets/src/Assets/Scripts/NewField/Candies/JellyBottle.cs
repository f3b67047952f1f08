/// <summary>
/// a bottle (x1..x3): each hit takes one layer, the last one pops it: the goal counts it and the soda rises
/// </summary>
public class JellyBottle : LogicCandy
{
    public JellyBottle(ElementType type) : base(type)
    {
    }

    public override LogicElement CreateInstance()
    {
        // Passes the current ElementType on, so a copy keeps the bottle's layer count.
        return new JellyBottle(ElementType);
    }

    public override int Score
    {
        get { return 12; }
    }

    /// <summary>
    /// Neighbour touches never count. A counted hit on an X3 or X2 bottle only steps Info.Type down
    /// one layer and returns false, so the bottle stays; a hit on any other type returns true and
    /// removes it.
    /// </summary>
    public override bool ApplyHit(Hit hit)
    {
        if (!IsCandyHit(hit))
        {
            return false;
        }
        switch (ElementType)
        {
            case ElementType.JellyBottleX3:
                Info.Type = ElementType.JellyBottleX2;
                return false;
            case ElementType.JellyBottleX2:
                Info.Type = ElementType.JellyBottle;
                return false;
        }
        return true;
    }

    public override void OnRemoved(Hit hit)
    {
        // The count is raised before the progress counter is updated, so the counter shows a total
        // that includes this bottle; the soda gets Rise(1) for each bottle.
        TurnEvents.BottlesCollected++;
        SodaManager.I.Rise(1);
        SoundManager.I.PlaySodaRise();
        if (GuiManager.Instance != null)
        {
            GuiManager.Instance.UpdateProgressCounter(TurnEvents.BottlesCollected, true);
        }
    }

    public override string GetName()
    {
        switch (ElementType)
        {
            case ElementType.JellyBottleX3:
                return "bottle3_" + ColorName;
            case ElementType.JellyBottleX2:
                return "bottle2_" + ColorName;
            default:
                return "bottle_" + ColorName;
        }
    }
}
