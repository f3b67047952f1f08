/// <summary>
/// A white chocolate brick capped at two evolution levels with two icons. Every hit runs
/// OnChocolateHit before the base hit logic, and CreateInstance returns a fresh copy.
/// </summary>
public class WhiteChocolateBrick : ChocolateBrick
{
    public WhiteChocolateBrick() : base(ElementType.WChocolateBrick)
    {
        MaxEvolutionValue = 2;
        Icon1Name = "w_chocolate_1";
        Icon2Name = "w_chocolate_2";       
    }

    public override LogicElement CreateInstance()
    {
        return new WhiteChocolateBrick();
    }

    public override void ApplyHit(Hit hit)
    {
        OnChocolateHit();
        base.ApplyHit(hit);
    }

    public override UnityEngine.Color ToRGBcolor()
    {
        return new UnityEngine.Color(0.79607844f, 0.7490196f, 0.44705883f);    
    }
}
