/*
 * Builds a 9 by 9 chocolate-type level. The constructor sets the move limit, the star thresholds
 * and a condition that takes no count, then describes one part with brick and candy grids and adds
 * it to LevelParts. SpawnSet is never assigned in this constructor, so the value it already held
 * stays in effect, and no soda positions or regions are attached.
 */
using UnityEngine;

public class Level114 : CollectChocolateLevelSettings {
  public Level114()
  {
    this.MaxMoves = 32;
    this.DefineStarsScore(100,2000,3500);
    // Assigned after DefineStarsScore yet before the LevelPart initializer; only the second
    // placement matters, because PartVCondition reads this value there.
    this.VictoryCondition = new CollectChocolateCondition();

    // Brick row four holds Cho at both ends, and row eight holds CCh at both ends and in the
    // centre; the candy grid places Emp in rows four and five, three cells in the first of those
    // rows and four in the second.
    LevelPart pt0 = new LevelPart{
      Width = 9,
      Height = 9,
      InitialPos = Vector3.zero,
      BrickMatrix = new BT[,] {
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
        {BT.Hon1,BT.Reg,BT.Reg,BT.Reg,BT.Hon1,BT.Hon1,BT.Reg,BT.Reg,BT.Hon1},
        {BT.Reg,BT.Hon2,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Hon2,BT.Reg},
        {BT.Cho,BT.Hon1,BT.Hon1,BT.Hon1,BT.Hon1,BT.Hon1,BT.Hon1,BT.Hon1,BT.Cho},
        {BT.Hon2,BT.Hon2,BT.Hon2,BT.Reg,BT.Hon2,BT.Reg,BT.Hon2,BT.Hon2,BT.Hon2},
        {BT.Hon3,BT.Reg,BT.Hon3,BT.Reg,BT.Hon3,BT.Reg,BT.Hon3,BT.Reg,BT.Hon3},
        {BT.Reg,BT.Hon4,BT.Reg,BT.Hon4,BT.Reg,BT.Hon4,BT.Reg,BT.Hon4,BT.Reg},
        {BT.CCh,BT.Reg,BT.Reg,BT.Reg,BT.CCh,BT.Reg,BT.Reg,BT.Reg,BT.CCh},
        {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
      },
      PartVCondition = VictoryCondition,
      CandyMatrix = new CandyInfo[,] {
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Emp,LevelSettings.Emp,LevelSettings.Emp,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Emp,LevelSettings.Emp,LevelSettings.Def,LevelSettings.Emp,LevelSettings.Emp,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.FYe,LevelSettings.FRe,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
      },
    };

    // Added with no later changes to pt0.
    this.LevelParts.Add(pt0);
  }
}
