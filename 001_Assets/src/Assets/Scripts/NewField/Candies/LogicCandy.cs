using UnityEngine;

/// <summary>
/// the logic of a candy: whether it matches, can be switched, what a hit does to it and what it does when it goes
/// </summary>
public abstract class LogicCandy : LogicElement
{
    protected LogicCandy(ElementType type) : base(type)
    {
    }

    public virtual bool CanBeMatched
    {
        get { return true; }
    }

    public virtual bool IsSuperCandy
    {
        get { return false; }
    }

    public virtual bool CanMatchSingleCandy
    {
        get { return false; }
    }

    public virtual bool ProtectsBrick
    {
        get { return false; }
    }

    public virtual bool IsSwitchable
    {
        get { return true; }
    }

    public virtual int Score
    {
        get { return 6; }
    }

    protected static bool IsCandyHit(Hit hit)
    {
        return hit.Type != HitType.TouchNeighbour && hit.Type != HitType.TouchNeighbourSpecial;
    }

    /// <summary>
    /// applies a hit; true when the candy goes
    /// </summary>
    public virtual bool ApplyHit(Hit hit)
    {
        return IsCandyHit(hit);
    }

    /// <summary>
    /// what the candy does when a hit takes it (special candies go off)
    /// </summary>
    public virtual void OnRemoved(Hit hit)
    {
    }

    protected string ColorName
    {
        get { return Info.Color.ToString().ToLower(); }
    }

    public override string GetName()
    {
        return "candy_" + ColorName;
    }

    // the candy switched together with this one in the current move, if any
    protected Candy GetSwitchPartner()
    {
        Selector selector = GameField.Selector;
        GamePosition first = selector.GetFirstElement();
        GamePosition second = selector.GetSecondElement();
        if (first == null || second == null || !selector.Contains(Position))
        {
            return null;
        }
        Candy partner = GameField.GetCandy(Position.Equals(first) ? second : first);
        return partner != null && partner.WasSwitched ? partner : null;
    }
}
