/*
 * Defines a CollectHoneyBears level on one part that is 8 columns wide and 9 rows high, so each
 * matrix row holds 8 entries. Every candy starts as Def, and three spawners are attached before
 * the part is registered.
 */
using UnityEngine;

public class Level91 : CollectHoneyBearsLS
{
  public Level91 ()
  {
    MaxMoves = 26;
    // Counting rows from zero, the brick matrix holds exactly 10 BT.HBe2 cells: 2 in row 5, 4 in
    // row 7 and 4 in row 8. That matches this count.
    VictoryCondition = new CollectHoneyBearsCondition (10);

    DefineStarsScore (500, 2500, 3500);

    LevelPart part0 = new LevelPart () 
    { 
      Width = 8, 
      Height = 9,
      InitialPos = Vector3.zero,

      BrickMatrix = 
      new BT[,]
      {
        { BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg  },
        { BT.Reg, BT.Hon2, BT.Hon1, BT.Hon2, BT.Hon2, BT.Hon1, BT.Hon2, BT.Reg },
        { BT.Reg, BT.Hon1, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Hon1, BT.Reg },
        { BT.Hon1,BT.Reg,  BT.Hon2, BT.Reg,  BT.Reg,  BT.Hon2, BT.Reg,  BT.Hon1},
        { BT.Hon1,BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Hon1},
        { BT.HBe2,BT.Reg,  BT.Reg,  BT.Hon1, BT.Hon1, BT.Reg,  BT.Reg,  BT.HBe2},
        { BT.Hon1,BT.Reg,  BT.Hon1, BT.Hon2, BT.Hon2, BT.Hon1, BT.Reg,  BT.Hon1},
        { BT.HBe2,BT.Hon1, BT.Hon2, BT.HBe2, BT.HBe2, BT.Hon2, BT.Hon1, BT.HBe2 },
        { BT.Hon1,BT.Hon2, BT.HBe2, BT.HBe2, BT.HBe2, BT.HBe2, BT.Hon2, BT.Hon1 },
      },

      PartVCondition = VictoryCondition,

      CandyMatrix = new CandyInfo[,] 
      {
        { Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def },
      }
    };

    // SpawnSet is never assigned in this class, so these spawners get whatever value the base
    // class left in it. The three positions share the first coordinate and step through 7, 8 and 9
    // in the second.
    part0.Spawners.Add (new Spawner (new GamePosition (1, 7), SpawnSet));
    part0.Spawners.Add (new Spawner (new GamePosition (1, 8), SpawnSet));
    part0.Spawners.Add (new Spawner (new GamePosition (1, 9), SpawnSet));

    LevelParts.Add (part0);

  }
}
