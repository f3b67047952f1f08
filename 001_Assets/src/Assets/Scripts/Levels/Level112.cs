/*
 * Sets up a 9 by 9 pull-type level in its constructor. The single part gets a list of target cells
 * along with its brick and candy grids, and soda start positions are attached before the part is
 * added to LevelParts. VictoryCondition is assigned after DefineStarsScore but still before the
 * LevelPart initializer, and that is the ordering that matters, because PartVCondition reads it
 * there.
 */
using UnityEngine;

public class Level112 : PullBearsLevelSettings {
  public Level112()
  {
    this.SpawnSet = LevelSettings.SpawnSet5Colors;
    this.MaxMoves = 35;
    this.DefineStarsScore(900,6000,8000);
    // Must stay above the LevelPart initializer, since PartVCondition takes whatever
    // VictoryCondition holds when that initializer runs.
    this.VictoryCondition = new PullBearsCondition(3);

    LevelPart pt0 = new LevelPart{
      Width = 9,
      Height = 9,
      InitialPos = Vector3.zero,
      BearTargetCells = new System.Collections.Generic.List<GamePosition>{
        new GamePosition(1,9),new GamePosition(2,9),new GamePosition(3,9),new GamePosition(4,9),new GamePosition(5,9),new GamePosition(6,9),new GamePosition(7,9),new GamePosition(8,9),new GamePosition(9,9)
      },
      BrickMatrix = new BT[,] {
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Hon1,BT.Reg,BT.Hon1,BT.Reg,BT.Hon1,BT.Reg,BT.Hon1,BT.Reg},
        {BT.Reg,BT.Reg,BT.Hon1,BT.Reg,BT.Hon1,BT.Reg,BT.Hon1,BT.Reg,BT.Reg},
        {BT.Reg,BT.Reg,BT.Hon2,BT.Reg,BT.Reg,BT.Reg,BT.Hon2,BT.Reg,BT.Reg},
        {BT.Reg,BT.Hon2,BT.Hon3,BT.Hon2,BT.Reg,BT.Hon2,BT.Hon3,BT.Hon2,BT.Reg},
        {BT.Reg,BT.Reg,BT.Hon4,BT.Reg,BT.Hon1,BT.Reg,BT.Hon4,BT.Reg,BT.Reg},
        {BT.Reg,BT.Hon2,BT.Hon5,BT.Hon2,BT.Reg,BT.Hon2,BT.Hon5,BT.Hon2,BT.Reg},
        {BT.Reg,BT.Reg,BT.Hon6,BT.Reg,BT.Reg,BT.Reg,BT.Hon6,BT.Reg,BT.Reg},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
      },
      PartVCondition = VictoryCondition,
      CandyMatrix = new CandyInfo[,] {
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.B2Bl,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.B2Ye,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.BOr,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.BYe,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BBl,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BRe,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Bea,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Bea,LevelSettings.Def,LevelSettings.Def},
      },
    };

    // Uses pt0.Width, which exists only once the initializer has built pt0, so this cannot move
    // into the initializer; the width passed here is 9.
    pt0.InitialSodaPositions = new InitialSodaPositions(pt0.Width,1,1,-1,1);
    // The part joins LevelParts only after its soda positions are attached.
    this.LevelParts.Add(pt0);
  }
}
