/*
 * Defines a short 19-move collect-type level on a single 9 by 9 part. The spawn set, move limit,
 * goal and star thresholds are set first, then the part's brick and candy grids are described and
 * the part is added to LevelParts. The goal is set before the initializer so that PartVCondition
 * receives it.
 */
using UnityEngine;

public class Level115 : CollectHoneyBearsLS {
  public Level115()
  {
    this.MaxMoves = 19;
    this.SpawnSet = LevelSettings.SpawnSet5Colors;
    // The brick grid holds nine HBe cells with mixed suffixes, two in row four, two in row eight
    // and five in row nine, the same total as the 9 passed here.
    this.VictoryCondition = new CollectHoneyBearsCondition(9);
    this.DefineStarsScore(1500, 6000, 8000);

    // Every brick row reads the same from either end, while the candy grid is not mirrored; row
    // four, for example, has VGr on the left and VOr on the right.
    LevelPart pt0 = new LevelPart{
      Width = 9,
      Height = 9,
      InitialPos = Vector3.zero,
      BrickMatrix = new BT[,] {
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Reg,BT.Hon3,BT.Reg,BT.Reg,BT.Reg,BT.Hon3,BT.Reg,BT.Reg},
        {BT.Reg,BT.Hon3,BT.HBe5,BT.Hon3,BT.Hon1,BT.Hon3,BT.HBe5,BT.Hon3,BT.Reg},
        {BT.Hon2,BT.Hon2,BT.Hon2,BT.Reg,BT.Hon2,BT.Reg,BT.Hon2,BT.Hon2,BT.Hon2},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Hon3,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Hon4,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.HBe1,BT.Hon2,BT.Hon2,BT.Hon2,BT.Hon5,BT.Hon2,BT.Hon2,BT.Hon2,BT.HBe1},
        {BT.Reg,BT.Reg,BT.HBe5,BT.HBe4,BT.HBe2,BT.HBe4,BT.HBe5,BT.Reg,BT.Reg},
      },
      PartVCondition = VictoryCondition,
      CandyMatrix = new CandyInfo[,] {
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.VGr,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.VOr,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.FGr,LevelSettings.Def,LevelSettings.FYe,LevelSettings.Def,LevelSettings.FGr,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.WBl,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.WRe,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.CGr,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
      },
    };

    // Nothing is attached to pt0 after the initializer and before it is added.
    this.LevelParts.Add(pt0);
  }
}
