/*
 * Sets up a one-part level on a 9 by 9 grid with a CollectChocolateCondition and 30 moves. Hon1 to
 * Hon4 bricks fill the middle rows. Six WCh2 bricks sit in the bottom two rows, at columns 1, 4
 * and 7.
 */
using UnityEngine;

/// <summary>
/// Medium CollectChocolate level.
/// </summary>
public class Level125 : CollectChocolateLevelSettings
{
  /// <summary>
  /// Initializes a new instance of the <see cref="Level125"/> class.
  /// </summary>
  public Level125()
  {
    MaxMoves = 30;
    DefineStarsScore(200, 4000, 5500);
    VictoryCondition = new CollectChocolateCondition();
    // Non-Def candies appear only in rows 4, 5, 7 and 8, at positions that mirror around column 4,
    // for example VBl at (7, 2) and VYe at (7, 6). The candy kinds differ on each side, and WYe
    // lies on the centre column at (4, 4).
    LevelPart tutPart = new LevelPart()
    {
      Width = 9,
      Height = 9,
      InitialPos = Vector3.zero,
      BrickMatrix = new BT[,]
      {
        {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
        {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
        {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
        {BT.Hon1, BT.Reg, BT.Hon2, BT.Reg, BT.Hon4, BT.Reg, BT.Hon2, BT.Reg, BT.Hon1 },
        {BT.Reg, BT.Hon2, BT.Reg, BT.Hon1,  BT.Reg, BT.Hon1, BT.Reg, BT.Hon1, BT.Reg},
        {BT.Bhb, BT.Reg, BT.Hon2, BT.Hon3, BT.Hon2, BT.Hon3, BT.Hon2, BT.Reg, BT.Bhb},
        {BT.Bhb, BT.Bhb, BT.Hon1, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon1, BT.Bhb, BT.Bhb},
        {BT.Bhb, BT.WCh2, BT.Hon1, BT.Hon1, BT.WCh2, BT.Hon1, BT.Hon1, BT.WCh2, BT.Bhb},
        {BT.Bhb, BT.WCh2, BT.Hon1, BT.Hon1, BT.WCh2, BT.Hon1, BT.Hon1, BT.WCh2, BT.Bhb},
      },
      PartVCondition = VictoryCondition,
      CandyMatrix = new CandyInfo[,]
{
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{FOr,Def, VPu,Def, WYe, Def, VGr,Def, FBl},
{Def, FBl, Def, Def, Def, Def, Def, FRe, Def},
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, VBl, Def, Def, Def, VYe, Def, Def},
{Def, Def, Def, FGr, Def, FBl, Def, Def, Def},
}
    };

    LevelParts.Add(tutPart);
  }
}
