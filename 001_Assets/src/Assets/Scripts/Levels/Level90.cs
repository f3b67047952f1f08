/*
 * Sets up a FindBears level on one 9x9 part in which every candy cell is Emp. Four FrozenBear
 * entries feed the victory condition, a direction matrix and a brick matrix lay out the board, and
 * no spawners are added. PartVCondition takes its value from VictoryCondition inside the
 * initializer, so the condition has to be assigned first. Otherwise the part would receive
 * whatever the field held before.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level90 : FindBearsLevelSettings
{
  public Level90 ()
  {
    // Each entry pairs a GamePosition with a HiddenObjectSize; two entries are S2x1 and two are
    // S1x2.
    List<FrozenBear> bears = new List<FrozenBear> () 
    {
      new FrozenBear (new GamePosition (2, 2), HiddenObjectSize.S2x1),
      new FrozenBear (new GamePosition (3, 3), HiddenObjectSize.S1x2),
      new FrozenBear (new GamePosition (2, 5), HiddenObjectSize.S1x2),
      new FrozenBear (new GamePosition (4, 8), HiddenObjectSize.S2x1)
    };

    MaxMoves = 20;
    VictoryCondition = new FindBearsCondition (bears);

    // The thresholds jump from 100 straight to 14000 and 16000.
    DefineStarsScore (100, 14000, 16000);

    // Every Dir.None cell in the direction matrix lines up with a BT.Bhb brick, and every Bhb
    // lines up with a None. Counting from zero, this covers the 3-by-5 block in columns 3 to 5 of
    // rows 2 to 6 and both edge columns from row 3 down. Any edit to one matrix needs the matching
    // change in the other to keep this alignment.
    LevelPart part0 = new LevelPart ()
    {
      Width = 9,
      Height = 9,
      InitialPos = Vector3.zero,
        
      DirectionMatrix = new Dir[,]
      {
        { Dir.D, Dir.D, Dir.R, Dir.R, Dir.R, Dir.U, Dir.U, Dir.U, Dir.U },
        { Dir.D, Dir.D, Dir.R, Dir.R, Dir.R, Dir.U, Dir.U, Dir.U, Dir.U },
        { Dir.D, Dir.D, Dir.D, Dir.None, Dir.None, Dir.None, Dir.U, Dir.U, Dir.U },
        { Dir.None, Dir.D, Dir.D, Dir.None, Dir.None, Dir.None, Dir.U, Dir.U, Dir.None },
        { Dir.None, Dir.D, Dir.D, Dir.None, Dir.None, Dir.None, Dir.U, Dir.U, Dir.None },
        { Dir.None, Dir.D, Dir.D, Dir.None, Dir.None, Dir.None, Dir.U, Dir.U, Dir.None },
        { Dir.None, Dir.D, Dir.D, Dir.None, Dir.None, Dir.None, Dir.U, Dir.U, Dir.None },
        { Dir.None, Dir.D, Dir.R, Dir.R, Dir.R, Dir.R, Dir.R, Dir.U, Dir.None },
        { Dir.None, Dir.R, Dir.R, Dir.R, Dir.R, Dir.R, Dir.R, Dir.U, Dir.None },
      },
      
      BrickMatrix = 
      new BT[,]
      { 
        { BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 },
        { BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 },
        { BT.Fro2, BT.Fro2, BT.Fro2, BT.Bhb, BT.Bhb, BT.Bhb, BT.Fro2, BT.Fro2, BT.Fro2 },
        { BT.Bhb, BT.Fro2, BT.Fro2, BT.Bhb, BT.Bhb, BT.Bhb, BT.Fro2, BT.Fro2, BT.Bhb },
        { BT.Bhb, BT.Fro2, BT.Fro2, BT.Bhb, BT.Bhb, BT.Bhb, BT.Fro2, BT.Fro2, BT.Bhb },
        { BT.Bhb, BT.Fro2, BT.Fro2, BT.Bhb, BT.Bhb, BT.Bhb, BT.Fro2, BT.Fro2, BT.Bhb },
        { BT.Bhb, BT.Fro2, BT.Fro2, BT.Bhb, BT.Bhb, BT.Bhb, BT.Fro2, BT.Fro2, BT.Bhb },
        { BT.Bhb, BT.Reg,  BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Reg,  BT.Bhb },
        { BT.Bhb, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Bhb },
      },
      
      PartVCondition = VictoryCondition,
        
      CandyMatrix = new CandyInfo[,]
      {
        { Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp },
        { Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp },
        { Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp },
        { Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp },
        { Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp },
        { Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp },
        { Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp },
        { Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp },
        { Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp },
      }
    };

    LevelParts.Add (part0);
  }
}
