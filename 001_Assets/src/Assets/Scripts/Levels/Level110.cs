/*
 * Builds one level's configuration entirely in the constructor. It sets the spawn set, move limit,
 * win condition and star thresholds on the inherited settings. It then describes a single 9 by 9
 * part through matching brick and candy grids and appends that part to LevelParts. PartVCondition
 * reads VictoryCondition while the object initializer runs, so the condition has to be assigned
 * before the part is built. Soda start positions are attached after the initializer because they
 * need the finished part's Width.
 */
using UnityEngine;

public class Level110 : PopTheBottlesLevelSettings {
  public Level110()
  {
    // Lists seven entries explicitly instead of using a shared preset; the declared length 7 must
    // equal the number of initializers or the array expression does not compile.
    this.SpawnSet = new CandyInfo[7] {LevelSettings.Red, LevelSettings.Grn, LevelSettings.Orn, LevelSettings.Blu, LevelSettings.Yel, LevelSettings.Pur , LevelSettings.DBl};
    this.MaxMoves = 34;
    this.VictoryCondition = new PopTheBottlesCondition(5);
    this.DefineStarsScore(100, 2500, 4000);

    // Both grids hold nine rows of nine entries, the same as Width and Height, so resizing the
    // part means changing all four together.
    LevelPart pt0 = new LevelPart{
      Width = 9,
      Height = 9,
      InitialPos = Vector3.zero,
      BrickMatrix = new BT[,] {
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Cup,BT.Cup,BT.Reg,BT.Reg,BT.Reg,BT.Cup,BT.Cup,BT.Reg},
        {BT.Reg,BT.Hon2,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Hon2,BT.Reg},
        {BT.Hon1,BT.Cag,BT.Hon1,BT.Reg,BT.Hon2,BT.Reg,BT.Hon1,BT.Cag,BT.Hon1},
        {BT.Reg,BT.Hon2,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Hon2,BT.Reg},
        {BT.Reg,BT.Cup,BT.Cup,BT.Reg,BT.Cup,BT.Reg,BT.Cup,BT.Cup,BT.Reg},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Cup,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Cup,BT.Reg,BT.Cup,BT.Reg,BT.Cup,BT.Reg,BT.Cup,BT.Reg},
      },
      PartVCondition = this.VictoryCondition,
      CandyMatrix = new CandyInfo[,] {
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.BBl,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BGr,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.HBl,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.VGr},
        {LevelSettings.BPu,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BYe,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BRe}
      },
    };

    // Set after the initializer has produced pt0, because pt0.Width cannot be read inside its own
    // initializer; the width passed here is 9.
    pt0.InitialSodaPositions = new InitialSodaPositions(pt0.Width,3,1,-1,1);
    LevelParts.Add(pt0);
  }
}
