using System.Collections.Generic;

/// <summary>
/// colouring candy (a line of five crossed by a line of three): when it goes every candy of the colour of the
/// candy it was switched with (or of a random colour) takes its colour; a special partner goes off.
/// a super candy like the colour bomb, of the same score
/// </summary>
public class SCandyColoredMatch5 : SuperMatch5
{
    public SCandyColoredMatch5() : base(ElementType.SuperColoredMatch5)
    {
    }

    public override LogicElement CreateInstance()
    {
        return new SCandyColoredMatch5();
    }

    public override void OnRemoved(Hit hit)
    {
        Candy partner = GetSwitchPartner();
        CandyColor from = partner != null && partner.Color != CandyColor.None && partner.Color != Info.Color
            ? partner.Color
            : GameField.GetRandomColorInView(Info.Color);
        foreach (GamePosition pos in new List<GamePosition>(GameField.VisiblePositions))
        {
            Candy candy = GameField.GetCandy(pos);
            if (candy != null && candy.LCandy != this && candy.Color == from && candy.CanBeMatched)
            {
                candy.Info.Color = Info.Color;
                candy.UpdateView();
            }
        }
        if (partner != null && partner.IsSuperCandy)
        {
            GameField.AddHit(new Hit(HitType.SingleCandyHitSpecial, hit.Match ?? Match.None, partner.Position, Delay.BetweenHits));
        }
    }

    public override string GetName()
    {
        return "colour_" + ColorName;
    }
}
