using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// a booster the player uses on a cell of the board: a special hit on that cell (Radius 0) or on the cells
/// around it too (Radius 1). Count is kept in PlayerPrefs: -1 not opened yet, 0 none left (the HUD offers to buy).
/// </summary>
public class Booster
{
    public readonly string Name;
    public readonly int Price;
    public readonly int CountInOneBuy;
    public readonly int OpenLevel;
    public readonly int Radius;
    private readonly string _title;
    private readonly string _description;
    private readonly string _iconName;

    public Booster(string name, string title, string description, string iconName, int price, int countInOneBuy,
        int openLevel, int radius)
    {
        Name = name;
        _iconName = iconName;
        _title = title;
        _description = description;
        Price = price;
        CountInOneBuy = countInOneBuy;
        OpenLevel = openLevel;
        Radius = radius;
    }

    public int Count
    {
        // A missing key reads as -1, which the class treats as not opened yet, so 0 and -1 mean
        // different things.
        get { return PlayerPrefs.GetInt("booster_" + Name, -1); }
        set { PlayerPrefs.SetInt("booster_" + Name, value); }
    }

    public string GetName()
    {
        return _title;
    }

    public string GetDescription()
    {
        return _description;
    }

    public string GetIconName()
    {
        return _iconName;
    }

    /// <summary>
    /// Builds one special hit per cell in a square of side 2*Radius+1 around the target. Radius 1
    /// gives at most 9 hits, and Radius 0 gives only the target.
    /// </summary>
    public List<Hit> CreateHits(GamePosition target, GameField field)
    {
        var hits = new List<Hit>();
        for (int dx = -Radius; dx <= Radius; dx++)
        {
            for (int dy = -Radius; dy <= Radius; dy++)
            {
                var pos = new GamePosition(target.x + dx, target.y + dy);
                // Cells outside the visible field are skipped, so a corner target with Radius 1
                // yields only 4 hits.
                if (field.IsPosInView(pos))
                {
                    hits.Add(new Hit(HitType.SingleCandyHitSpecial, new Match(), pos, Delay.None));
                }
            }
        }
        return hits;
    }
}
