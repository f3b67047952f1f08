/*
 * Builds a one-part CollectHoneyBears level on a grid 9 wide and 8 tall, with 30 moves. The part
 * uses the level's CollectHoneyBearsCondition(7) as its PartVCondition.
 */
using UnityEngine;

/// <summary>
/// Medim CollectHoneyBears level part with 7 honeys
/// </summary>
public class Level124 : CollectHoneyBearsLS
{
  /// <summary>
  /// The 7 passed to the condition equals the number of HBe2 bricks in the grid. There are three in
  /// row 6, at columns 1, 4 and 7, and four in row 7, at columns 1, 3, 5 and 7.
  /// </summary>
  public Level124()
  {
    MaxMoves = 30;
    VictoryCondition = new CollectHoneyBearsCondition(7);
    DefineStarsScore(1000, 4000, 5000); // for some reason stars have to be passed before level parts are initialized

    // Column 4 holds Hon1 in rows 1 and 2, above a row 3 of Hon1 that has Reg at column 4. Rows 4
    // and 5 alternate Hon2 and Reg, and the bottom two rows mix Bhb, Cag and HBe2. Every candy
    // entry is Def.
    LevelPart tutPart = new LevelPart()
    {
      Width = 9,
      Height = 8,
      InitialPos = Vector3.zero,
      BrickMatrix = new BT[,]
      {
        {BT.Reg, BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg },
        {BT.Reg, BT.Reg , BT.Reg , BT.Reg , BT.Hon1, BT.Reg , BT.Reg , BT.Reg , BT.Reg  },
        {BT.Reg, BT.Reg , BT.Reg , BT.Reg , BT.Hon1, BT.Reg , BT.Reg , BT.Reg , BT.Reg  },

        {BT.Hon1 , BT.Hon1 , BT.Hon1, BT.Hon1 , BT.Reg , BT.Hon1, BT.Hon1 , BT.Hon1 , BT.Hon1 },
        {BT.Reg , BT.Hon2 , BT.Reg , BT.Reg , BT.Hon2 , BT.Reg , BT.Reg , BT.Hon2 , BT.Reg },
        {BT.Hon2 , BT.Reg , BT.Hon2 , BT.Hon2 , BT.Reg , BT.Hon2 , BT.Hon2 , BT.Reg , BT.Hon2 },

        {BT.Bhb, BT.HBe2, BT.Bhb , BT.Cag , BT.HBe2, BT.Cag , BT.Bhb , BT.HBe2 , BT.Bhb  },
        {BT.Bhb, BT.HBe2, BT.Bhb , BT.HBe2, BT.Cag , BT.HBe2, BT.Bhb , BT.HBe2 , BT.Bhb  },
      },
      PartVCondition = VictoryCondition,
      CandyMatrix = new CandyInfo[,]
{
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
}
    };

    LevelParts.Add(tutPart);
  }
}
