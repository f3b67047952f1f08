using UnityEngine;

/// <summary>
/// the candy's object on the board (sprite and collider)
/// </summary>
public class DisplayCandy : MonoBehaviour
{
    public Candy Candy;

    // drawn over the candies of lower order (raised while it passes over another candy)
    public int SortingOrder;
}
