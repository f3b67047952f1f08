/*
 * Sets up a FindBears level on a single 9x9 part with four FrozenBear entries. Hon-, Fro- and
 * Ho2Fr2 bricks lie under a Def candy layout with a few non-Def candies. This class adds no
 * spawners and assigns no SpawnSet. The victory condition is assigned before the part initializer
 * so that PartVCondition receives the same object.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level94 : FindBearsLevelSettings
{
  public Level94 ()
  {
    
    // The blank line separates two S2x4 entries, at first coordinates 2 and 7, from two S1x2
    // entries that share first coordinate 5.
    List<FrozenBear> bears = new List<FrozenBear> () 
    {
      new FrozenBear (new GamePosition (2, 2), HiddenObjectSize.S2x4),
      new FrozenBear (new GamePosition (7, 2), HiddenObjectSize.S2x4),

      new FrozenBear (new GamePosition (5, 3), HiddenObjectSize.S1x2),
      new FrozenBear (new GamePosition (5, 6), HiddenObjectSize.S1x2)
    };
    
    MaxMoves = 26;
    VictoryCondition = new FindBearsCondition (bears);
    
    DefineStarsScore (300, 3500, 4500);
    
    // Counting from zero, rows 0 and 1 are plain BT.Reg. The non-Def candies appear only in rows 5
    // to 7, with Meg twice in row 7.
    LevelPart part0 = new LevelPart () 
    { 
      Width = 9, 
      Height = 9,
      InitialPos = Vector3.zero,
      
      BrickMatrix = 
      new BT[,]
      {
        { BT.Reg,   BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg  },
        { BT.Reg,   BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg  },
        { BT.Hon1,  BT.Reg,  BT.Hon1, BT.Reg,  BT.Ho2Fr2,BT.Reg,  BT.Hon1, BT.Reg,  BT.Hon1 },
        { BT.Fro2,  BT.Hon1, BT.Fro2, BT.Hon1, BT.Fro2, BT.Hon1, BT.Fro2, BT.Hon1, BT.Fro2 },
        { BT.Fro2,  BT.Fro2, BT.Fro2, BT.Hon1, BT.Hon1, BT.Hon1, BT.Fro2, BT.Fro2, BT.Fro2 },
        { BT.Hon1,  BT.Hon1, BT.Hon1, BT.Fro2, BT.Ho2Fr2, BT.Fro2, BT.Hon1, BT.Hon1, BT.Hon1 },
        { BT.Fro2,  BT.Ho2Fr2, BT.Ho2Fr2, BT.Fro2, BT.Ho2Fr2, BT.Fro2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Fro2  },
        { BT.Fro2, BT.Fro2, BT.Ho2Fr2, BT.Fro2,  BT.Ho2Fr2, BT.Fro2, BT.Ho2Fr2, BT.Fro2, BT.Fro2 },
        { BT.Fro2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Fro2,BT.Fro2,  BT.Fro2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Fro2 },
      },
      
      PartVCondition = VictoryCondition,
      
      CandyMatrix = new CandyInfo[,]
      {
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, VGr, Def, HYe, Def, Def, Def },
        { HPu, Def, Def, Def, Def, Def, Def, Def, VPu },
        { Def, Meg, Def, Def, Def, Def, Def, Meg, Def  },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
      }
    };
    
    LevelParts.Add (part0);

  }
}
