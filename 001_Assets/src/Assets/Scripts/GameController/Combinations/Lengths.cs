/// <summary>
/// how many similar candies follow a cell in each direction
/// </summary>
public class Lengths
{
    public int Left;
    public int Right;
    public int Up;
    public int Down;

    public int Horizontal
    {
        get { return Left + Right + 1; }
    }

    public int Vertical
    {
        get { return Up + Down + 1; }
    }

    public int TotalLength()
    {
        return Left + Right + Up + Down;
    }
}
