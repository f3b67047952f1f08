using System.Collections.Generic;

/// <summary>
/// colour bomb (from a line of five): matches with any candy it is switched with and takes every candy of that
/// colour; switched with a special candy it turns them all into that special and sets them off
/// </summary>
public class SuperMatch5 : LogicCandy
{
    public SuperMatch5() : this(ElementType.SuperMatch5)
    {
    }

    protected SuperMatch5(ElementType type) : base(type)
    {
    }

    public override LogicElement CreateInstance()
    {
        return new SuperMatch5();
    }

    public override bool IsSuperCandy
    {
        get { return true; }
    }

    public override bool CanMatchSingleCandy
    {
        get { return true; }
    }

    public override int Score
    {
        get { return 20; }
    }

    public override void OnRemoved(Hit hit)
    {
        Candy partner = GetSwitchPartner();
        CandyColor color = partner != null && partner.Color != CandyColor.None ? partner.Color : GameField.GetRandomColorInView();
        bool special = partner != null && partner.IsSuperCandy && partner.ElementType != ElementType.SuperMatch5;
        float delay = Delay.M5;
        foreach (GamePosition pos in new List<GamePosition>(GameField.VisiblePositions))
        {
            Candy candy = GameField.GetCandy(pos);
            if (candy == null || candy.LCandy == this || candy.Color != color || !candy.CanBeMatched)
            {
                continue;
            }
            if (special && candy != partner)
            {
                ElementType type = partner.ElementType;
                if (type == ElementType.SuperMatch4H || type == ElementType.SuperMatch4V)
                {
                    type = UnityEngine.Random.value < 0.5f ? ElementType.SuperMatch4H : ElementType.SuperMatch4V;
                }
                GameField.ReplaceCandy(pos, new CandyInfo(type, color));
            }
            GameField.AddHit(new Hit(HitType.SingleCandyHitSpecial, hit.Match ?? Match.None, pos, delay));
            delay += Delay.Match4;
        }
    }

    public override string GetName()
    {
        return "bomb";
    }
}
