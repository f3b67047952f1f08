/*
 * Builds a FindBears level on one 9x9 part. Three FrozenBear entries are shared by the level and
 * part conditions, Fro, Fro2 and Ho-prefixed bricks lie under a mostly Def candy layout, and eight
 * spawners are split into two groups. SpawnSet is assigned at the top because every Spawner below
 * is constructed with its value. VictoryCondition precedes the initializer that copies it into
 * PartVCondition.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level93 : FindBearsLevelSettings
{
  public Level93 ()
  {

    SpawnSet = SpawnSet5Colors;

    // The middle entry uses S2x4 and the two outer ones use S1x2. The outer positions share second
    // coordinate 1 and differ in the first, 2 and 8.
    List<FrozenBear> bears = new List<FrozenBear> () 
    {
      new FrozenBear (new GamePosition (2, 1), HiddenObjectSize.S1x2),
      new FrozenBear (new GamePosition (5, 3), HiddenObjectSize.S2x4),
      new FrozenBear (new GamePosition (8, 1), HiddenObjectSize.S1x2)
    };
    
    MaxMoves = 20;
    VictoryCondition = new FindBearsCondition (bears);
    
    DefineStarsScore (500, 4500, 6000);

    // Counting from zero, row 5 of the brick matrix is BT.Ho2Fr2 across all nine columns. The
    // non-Def candies sit only in rows 2 and 8.
    LevelPart part0 = new LevelPart () 
    { 
      Width = 9, 
      Height = 9,
      InitialPos = Vector3.zero,
        
      BrickMatrix = 
      new BT[,]
      {
        { BT.Fro,   BT.Fro,  BT.Fro,  BT.Fro,  BT.Bhb,  BT.Fro,  BT.Fro,  BT.Fro,  BT.Fro  },
        { BT.Reg,   BT.Fro2, BT.Fro,  BT.Fro,  BT.Bhb,  BT.Fro,  BT.Fro,  BT.Fro2, BT.Reg },
        { BT.Fro,   BT.Fro,  BT.Reg,  BT.Fro,  BT.Ho2Fr2, BT.Fro,  BT.Reg,  BT.Fro,  BT.Fro  },
        { BT.Fro,   BT.Ho1Fr2, BT.Fro, BT.Ho1Fr2, BT.Ho2Fr2, BT.Ho1Fr2, BT.Fro, BT.Ho1Fr2, BT.Fro },
        { BT.Ho1Fr2, BT.Fro, BT.Fro, BT.Fro, BT.Ho2Fr2,   BT.Fro, BT.Fro,  BT.Fro,  BT.Ho1Fr2 },
        { BT.Ho2Fr2, BT.Ho2Fr2,BT.Ho2Fr2,BT.Ho2Fr2,BT.Ho2Fr2,BT.Ho2Fr2,BT.Ho2Fr2,BT.Ho2Fr2, BT.Ho2Fr2  },
        { BT.Fro, BT.Ho2Fr2, BT.Fro,  BT.Ho2Fr2, BT.Fro2, BT.Ho2Fr2, BT.Fro,  BT.Ho2Fr2, BT.Fro },
        { BT.Ho1Fr2 , BT.Fro2, BT.Ho1Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Ho1Fr2, BT.Fro2, BT.Ho1Fr2  },
        { BT.Reg , BT.Fro2, BT.Reg, BT.Fro, BT.Fro, BT.Fro, BT.Reg, BT.Fro2, BT.Reg },
      },

      PartVCondition = VictoryCondition,
        
      CandyMatrix = new CandyInfo[,]
      {
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, VGr, Def, Def , Def, FRe, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { FGr, Def, FBl, Def, Def, Def, FYe, Def, VRe }
      }
    };

    // The first four spawners sit on first coordinate 1 with second coordinates 1 to 4. The four
    // below use first coordinate 9 with second coordinates 6 to 9.
    part0.Spawners.Add (new Spawner (new GamePosition (1, 1), SpawnSet));
    part0.Spawners.Add (new Spawner (new GamePosition (1, 2), SpawnSet));
    part0.Spawners.Add (new Spawner (new GamePosition (1, 3), SpawnSet));
    part0.Spawners.Add (new Spawner (new GamePosition (1, 4), SpawnSet));
    
    part0.Spawners.Add (new Spawner (new GamePosition (9, 6), SpawnSet));
    part0.Spawners.Add (new Spawner (new GamePosition (9, 7), SpawnSet));
    part0.Spawners.Add (new Spawner (new GamePosition (9, 8), SpawnSet));
    part0.Spawners.Add (new Spawner (new GamePosition (9, 9), SpawnSet));

    LevelParts.Add (part0);
    
  }
}
