/*
 * Defines a one-part CollectChocolate level on a 9 by 9 grid with 34 moves. No SpawnSet is
 * assigned here, so the value held by the base class applies.
 */
using UnityEngine;

/// <summary>
/// Medium CollectChocolate level.
/// </summary>
public class Level122 : CollectChocolateLevelSettings
{
  /// <summary>
  /// Initializes a new instance of the <see cref="Level122"/> class.
  /// </summary>
  public Level122()
  {
    MaxMoves = 34;
    DefineStarsScore(100, 4000, 5000);
    VictoryCondition = new CollectChocolateCondition();
    // Counting row then column from zero, each Cag brick has a non-Def candy in the same cell: FGr
    // at (3, 8), FYe at (5, 8), Meg at (7, 0) and FBl at (8, 1). Moving a Cag cell therefore needs
    // the matching CandyMatrix entry moved with it to keep the two paired. WCh2 cells run in
    // diagonal lines across the lower left.
    LevelPart tutPart = new LevelPart()
    {
      Width = 9,
      Height = 9,
      InitialPos = Vector3.zero,
      BrickMatrix = new BT[,]
      {
{BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg  }, 
{BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg  }, 
{BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.WCh2, BT.WCh2 }, 
{BT.WCh2, BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.WCh2, BT.Cag  }, 
{BT.Reg , BT.WCh2, BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.WCh2, BT.Bhb  }, 
{BT.Reg , BT.Reg , BT.WCh2, BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.WCh2, BT.Cag  }, 
{BT.WCh2, BT.Reg , BT.Reg , BT.WCh2, BT.Reg , BT.Reg , BT.Bhb , BT.Bhb , BT.Bhb  }, 
{BT.Cag , BT.WCh2, BT.Reg , BT.Reg , BT.WCh2, BT.Reg , BT.Bhb , BT.Bhb , BT.WCh2 }, 
{BT.Bhb , BT.Cag , BT.WCh2, BT.Reg , BT.Reg , BT.WCh2, BT.Bhb , BT.WCh2, BT.Bhb  }, 
      },
      PartVCondition = VictoryCondition,
      CandyMatrix = new CandyInfo[,]
{
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def, FGr},
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def, FYe},
{Def, Def, Def, Def, Def, Def, Def, Def, Def},
{Meg, Def, Def, Def, Def, Def, Def, Def, Def},
{Def, FBl, Def, Def, Def, Def, Def, Def, Def},
}
    };

    LevelParts.Add(tutPart);
  }
}
