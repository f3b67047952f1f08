/*
 * the candy layer of the board, which builds candies. InitFactory fills the factory with one
 * prototype per candy kind and must run before CreateCandy, because it sets Factory. CreateCandy
 * takes the logic part from the factory by type and colour, wraps it with a sprite, a collider and
 * a display component into a Candy, and places it on the cell through SetElement.
 */
using UnityEngine;

/// <summary>
/// the candy layer of the board
/// </summary>
public class CandyField : CustomGameField
{
    /// <summary>
    /// the factory keys its prototypes by ElementType, so a type registered twice keeps only the
    /// later one; the three JellyBottle entries differ only in the type they are given.
    /// </summary>
    public override void InitFactory(Transform candiesHolder = null)
    {
        Factory = new ElementFactory(candiesHolder);
        Factory.RegisterElement(new RegularCandy());
        Factory.RegisterElement(new JellyBottle(ElementType.JellyBottle));
        Factory.RegisterElement(new JellyBottle(ElementType.JellyBottleX2));
        Factory.RegisterElement(new JellyBottle(ElementType.JellyBottleX3));
        Factory.RegisterElement(new SCandyMatch4H());
        Factory.RegisterElement(new SCandyMatch4V());
        Factory.RegisterElement(new SCandyDoubleMatch3());
        Factory.RegisterElement(new SCandyFish());
        Factory.RegisterElement(new SuperMatch5());
        Factory.RegisterElement(new SCandyColoredMatch5());
        Factory.RegisterElement(new JellyBear());
        Factory.RegisterElement(new Swirl());
    }

    /// <summary>
    /// a new candy with its display object, put on the cell
    /// </summary>
    public Candy CreateCandy(CandyInfo info, GamePosition pos)
    {
        var logic = (LogicCandy)Factory.Create(info);
        // an unregistered type gives null here (the factory logs an error), and no game object is
        // made.
        if (logic == null)
        {
            return null;
        }
        var go = new GameObject("Candy");
        go.transform.SetParent(Factory.Holder);
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<BoxCollider2D>().size = new Vector2(Defines.CellSize, Defines.CellSize);
        var display = go.AddComponent<DisplayCandy>();
        var candy = new Candy(logic, display);
        display.Candy = candy;
        // SetElement overwrites the cell without destroying what was there, so ReplaceCandy clears
        // the old candy before calling this.
        SetElement(pos, candy);
        // the same z of -10 is used by every fall, switch and shuffle move in GameField.
        go.transform.localPosition = pos.ToVector3(-10);
        candy.UpdateView();
        return candy;
    }
}
