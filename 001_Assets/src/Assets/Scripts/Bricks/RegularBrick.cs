/*
 * Brick that picks one of two icons by parity, and accepts only neighbour-touch and fish hits that
 * its flags allow.
 */
using System;

public class RegularBrick : LogicBrick
{
	public RegularBrick(ElementType type) : base(type)
	{
        Flags = RegularFlags;
	}

	public override LogicElement CreateInstance()
	{
		// Returns a fresh brick with the regular element type, whatever type this instance was
		// given.
		return new RegularBrick(ElementType.RegularBrick);
	}

	protected override string GetIconName()
	{
		return Even ? "br_regular1" : "br_regular2";
	}

	public override bool IsAffectedByHit(Hit hit)
	{
		if (AlreadyHit(hit))
		{
			return false;
		}

		switch (hit.Type)
		{
            case HitType.TouchNeighbour:
            case HitType.TouchNeighbourSpecial:
            case HitType.Fish:
                // All three types share one gate: the ReactsToTouchNeighbour flag from Flags.
                return CheckFlag(BrickFlag.ReactsToTouchNeighbour);
			case HitType.SingleCandyHit:
			case HitType.SingleCandyHitSpecial:
		    	return false;
		    default:
				return false;
		}
	}
}
