using UnityEngine;

/// <summary>
/// an ice cube blocker of 1..6 layers, one taken by each match beside it or special candy hit
/// </summary>
public class IceCubeBrick : LogicBrick
{
    public IceCubeBrick() : base(ElementType.IceCube)
    {
        Flags = (int) (BrickFlag.StopCandyFalling | BrickFlag.ReactsToTouchNeighbour | BrickFlag.ReactsToSpecialHit);
    }

    public override LogicElement CreateInstance()
    {
        return new IceCubeBrick();
    }

    protected override string GetIconName()
    {
        return "ice_cube_" + EvolutionValue;
    }

    protected override void PlayHitSound()
    {
        Sound.PlayIceBreak();
    }

    public override Color ToRGBcolor()
    {
        return new Color(0.7f, 0.85f, 1f);
    }
}
