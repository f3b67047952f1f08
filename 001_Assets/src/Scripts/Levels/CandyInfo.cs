/// <summary>
/// type and color of a candy; equal when both are equal (used as a key of spawn restrictions)
/// </summary>
public class CandyInfo
{
    public ElementType Type;
    public CandyColor Color;

    public CandyInfo(ElementType type, CandyColor color)
    {
        this.Type = type;
        this.Color = color;
    }

    public bool IsBottle()
    {
        return Type == ElementType.JellyBottle ||
            Type == ElementType.JellyBottleX2 ||
            Type == ElementType.JellyBottleX3;
    }

    public override bool Equals(object obj)
    {
        CandyInfo other = obj as CandyInfo;
        return other != null && other.Type == Type && other.Color == Color;
    }

    public override int GetHashCode()
    {
        return (int) Type * 31 + (int) Color;
    }

    public override string ToString()
    {
        return Type + " " + Color;
    }
}
