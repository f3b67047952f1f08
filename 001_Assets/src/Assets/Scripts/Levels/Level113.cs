/*
 * Configures a 9 by 9 find-type level whose win condition is built from a list of four hidden
 * objects, each given a start position and a size. The list is created first because the
 * condition's constructor takes it, and the condition must in turn exist before the LevelPart
 * initializer reads it into PartVCondition. The part has no regions or soda positions. SpawnSet is
 * not assigned here, so it keeps whatever value it held before this constructor body ran.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level113 : FindBearsLevelSettings {
  public Level113()
  {
    // Four entries: two of size S2x4 at (2,2) and (7,2), and two of size S1x2 at (4,3) and (6,3).
    List<FrozenBear> fz = new List<FrozenBear>{new FrozenBear(new GamePosition(2,2),HiddenObjectSize.S2x4),new FrozenBear(new GamePosition(4,3),HiddenObjectSize.S1x2),new FrozenBear(new GamePosition(6,3),HiddenObjectSize.S1x2),new FrozenBear(new GamePosition(7,2),HiddenObjectSize.S2x4)};
    this.MaxMoves = 36;
    this.VictoryCondition = new FindBearsCondition(fz);
    this.DefineStarsScore(100,8000,12000);

    // Every row of the brick grid is mirror-symmetric around its middle column, and Bhb, Fro2,
    // Hon2 and Hon3 are the only kinds used.
    LevelPart pt0 = new LevelPart{
      Width = 9,
      Height = 9,
      InitialPos = Vector3.zero,
      BrickMatrix = new BT[,] {
        {BT.Bhb,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Bhb},
        {BT.Bhb,BT.Fro2,BT.Hon2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Hon2,BT.Fro2,BT.Bhb},
        {BT.Bhb,BT.Hon2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Hon2,BT.Bhb},
        {BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2},
        {BT.Fro2,BT.Fro2,BT.Hon2,BT.Hon2,BT.Hon2,BT.Hon2,BT.Hon2,BT.Fro2,BT.Fro2},
        {BT.Fro2,BT.Hon2,BT.Hon3,BT.Hon3,BT.Fro2,BT.Hon3,BT.Hon3,BT.Hon2,BT.Fro2},
        {BT.Hon2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Hon2},
        {BT.Hon2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Hon2},
        {BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2},
      },
      PartVCondition = VictoryCondition,
      CandyMatrix = new CandyInfo[,] {
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.VYe,LevelSettings.Def,LevelSettings.HRe,LevelSettings.Def,LevelSettings.VBl,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.VRe,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.VGr},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
        {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
      },
    };
    // Added directly after the initializer, with no further setup on pt0.
    this.LevelParts.Add(pt0);
  }
}
