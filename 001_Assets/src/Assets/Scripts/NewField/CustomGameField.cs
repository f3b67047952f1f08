using UnityEngine;

/// <summary>
/// a layer of the board (bricks or candies): a matrix of elements over the cells 0..Width+1 x 0..Height+1
/// (the playing cells are 1..Width x 1..Height, the rest is the border)
/// </summary>
public abstract class CustomGameField
{
    protected ElementFactory Factory;

    public int Width { get; private set; }
    public int Height { get; private set; }
    public GameElement[,] Matrix = new GameElement[0, 0];

    public virtual void InitFactory(Transform candiesHolder = null)
    {
    }

    public void Resize(int width, int height)
    {
        Width = width;
        Height = height;
        Matrix = new GameElement[width + 2, height + 2];
    }

    public bool IsPosInRange(GamePosition pos)
    {
        return pos != null && pos.x >= 0 && pos.y >= 0 && pos.x < Matrix.GetLength(0) && pos.y < Matrix.GetLength(1);
    }

    public virtual GameElement GetElement(GamePosition pos)
    {
        return IsPosInRange(pos) ? Matrix[pos.x, pos.y] : null;
    }

    public virtual void SetElement(GamePosition pos, GameElement element)
    {
        if (!IsPosInRange(pos))
        {
            return;
        }
        Matrix[pos.x, pos.y] = element;
        if (element != null)
        {
            element.Position = new GamePosition(pos);
        }
    }

    public virtual Candy GetCandy(GamePosition pos)
    {
        return GetElement(pos) as Candy;
    }
}
