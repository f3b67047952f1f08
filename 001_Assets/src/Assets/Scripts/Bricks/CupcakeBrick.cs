using UnityEngine;

/// <summary>
/// a cupcake blocker of 1..5 layers, one taken by each match beside it or special candy hit
/// </summary>
public class CupcakeBrick : LogicBrick
{
    public CupcakeBrick() : base(ElementType.CupcakeBrick)
    {
        MaxEvolutionValue = 5;
        Flags = (int) (BrickFlag.StopCandyFalling | BrickFlag.ReactsToTouchNeighbour | BrickFlag.ReactsToSpecialHit);
    }

    public override LogicElement CreateInstance()
    {
        return new CupcakeBrick();
    }

    protected override string GetIconName()
    {
        return "cupcake_" + EvolutionValue;
    }

    protected override void PlayHitSound()
    {
        Sound.PlayCupcakeBreak();
    }

    public override Color ToRGBcolor()
    {
        return new Color(1f, 0.6f, 0.8f);
    }
}
