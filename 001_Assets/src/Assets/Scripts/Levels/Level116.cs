/*
 * Sets up a 28-move collect-type level on one 9 by 9 part. The spawn set, moves, goal and star
 * thresholds are assigned first, then the brick and candy grids are described and the part is
 * appended to LevelParts. As in the other levels, VictoryCondition is set before the initializer
 * because PartVCondition reads it there.
 */
using UnityEngine;

public class Level116 : CollectHoneyBearsLS {
  public Level116()
  {
    this.MaxMoves = 28;
    this.SpawnSet = LevelSettings.SpawnSet5Colors;
    // Seven HBe cells appear in the brick grid, three in row seven and two each in rows eight and
    // nine, equal to the 7 passed here.
    this.VictoryCondition = new CollectHoneyBearsCondition(7);
    this.DefineStarsScore(1000, 4500, 5500);
    // Bhb fills the middle column in rows two, five, six, eight and nine, and each brick row is
    // mirrored around that column.
    LevelPart pt0 = new LevelPart{
      Width = 9,
      Height = 9,
      InitialPos = Vector3.zero,
      BrickMatrix = new BT[,] {
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Hon2,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Reg,BT.Reg,BT.Hon3,BT.Reg,BT.Hon3,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Reg,BT.Hon4,BT.Hon1,BT.Bhb,BT.Hon1,BT.Hon4,BT.Reg,BT.Reg},
        {BT.Reg,BT.Hon5,BT.Reg,BT.Hon2,BT.Bhb,BT.Hon2,BT.Reg,BT.Hon5,BT.Reg},
        {BT.Reg,BT.Reg,BT.Reg,BT.HBe3,BT.HBe5,BT.HBe3,BT.Reg,BT.Reg,BT.Reg},
        {BT.Reg,BT.Reg,BT.HBe5,BT.Reg,BT.Bhb,BT.Reg,BT.HBe5,BT.Reg,BT.Reg},
        {BT.Reg,BT.HBe4,BT.Reg,BT.Reg,BT.Bhb,BT.Reg,BT.Reg,BT.HBe4,BT.Reg},
      },
      PartVCondition = VictoryCondition,
      CandyMatrix = new CandyInfo[,] {
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.VYe,LevelSettings.Def,LevelSettings.VBl,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.WOr,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.VGr,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.HGr,LevelSettings.Def,LevelSettings.CGr,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
      },
    };

    // Added without any regions or soda positions.
    this.LevelParts.Add(pt0);
  }
}
