/*
 * Defines a one-part CollectChocolate level on a grid 9 wide and 8 tall, with SpawnSet5Colors and
 * 28 moves. Its CollectChocolateCondition is built with no count argument, and the part reuses
 * that condition.
 */
using UnityEngine;

/// <summary>
/// Collect Chocolate easy level.
/// </summary>
public class Level121 : CollectChocolateLevelSettings
{
  /// <summary>
  /// Initializes a new instance of the <see cref="Level121"/> class.
  /// </summary>
  public Level121()
  {
    SpawnSet = SpawnSet5Colors;
    MaxMoves = 28;
    DefineStarsScore(100, 4500, 6500);
    VictoryCondition = new CollectChocolateCondition();
    // Each brick row reads the same from either end. WCh2 fills columns 3 and 5 from row 2 to the
    // bottom, joined across column 4 in row 2. WCh1 sits at both ends of rows 3 and 4 and in
    // column 4 from row 5 down, and every candy is Def.
    LevelPart tutPart = new LevelPart()
    {
      Width = 9,
      Height = 8,
      InitialPos = Vector3.zero,
      BrickMatrix = new BT[,]
      {
{BT.Bhb, BT.Bhb , BT.Bhb , BT.Reg , BT.Reg , BT.Reg , BT.Bhb , BT.Bhb , BT.Bhb }, 
{BT.Bhb , BT.Bhb , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Bhb , BT.Bhb }, 
{BT.Bhb , BT.Reg , BT.Reg , BT.WCh2, BT.WCh2, BT.WCh2, BT.Reg , BT.Reg , BT.Bhb }, 
{BT.WCh1, BT.Reg , BT.Reg , BT.WCh2, BT.Bhb , BT.WCh2, BT.Reg , BT.Reg , BT.WCh1}, 
{BT.WCh1, BT.Reg , BT.Reg , BT.WCh2, BT.Bhb , BT.WCh2, BT.Reg , BT.Reg , BT.WCh1}, 
{BT.Bhb , BT.Reg , BT.Reg , BT.WCh2, BT.WCh1, BT.WCh2, BT.Reg , BT.Reg , BT.Bhb }, 
{BT.Bhb , BT.Bhb , BT.Reg , BT.WCh2, BT.WCh1, BT.WCh2, BT.Reg , BT.Bhb , BT.Bhb }, 
{BT.Bhb , BT.Bhb , BT.Bhb , BT.WCh2, BT.WCh1, BT.WCh2, BT.Bhb , BT.Bhb , BT.Bhb }, 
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
