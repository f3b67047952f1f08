/*
 * Describes level 2, a pop-the-bottles level: its six spawn colours, 18 moves, a victory
 * condition, three star scores and one 7-by-8 board part added to LevelParts.
 */
using UnityEngine;

public class Level2 : PopTheBottlesLevelSettings
{
   public Level2()
   {
      SpawnSet = new[]
      {
         LevelSettings.Red, LevelSettings.Grn, LevelSettings.Orn,
         LevelSettings.Blu, LevelSettings.Pur, LevelSettings.DBl
      };

      MaxMoves = 18;

      // This is set before the part is built because PartVCondition reads this property, so the
      // level and its part share one condition object. The 8 equals the number of cells in
      // CandyMatrix that are not Def (three, two and three in rows 2, 4 and 6).
      this.VictoryCondition = new PopTheBottlesCondition(8);

      DefineStarsScore(200, 1500, 2500);

      // Both matrices have 8 entries in their first dimension and 7 in their second, matching
      // Height and Width.
      LevelPart p_Part = new LevelPart
      {
         Width = 7,
         Height = 8,
         InitialPos = Vector3.zero,
         BrickMatrix = new BT[,]
         {
            {BT.Bhb , BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb}, //03
            {BT.Reg , BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
            {BT.Reg , BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
            {BT.Reg , BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
            {BT.Reg , BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
            {BT.Reg , BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
            {BT.Reg , BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
            {BT.Bhb , BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb} //10
         },
         CandyMatrix = new[,]
         {
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}, //03
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.BBl,LevelSettings.Def,LevelSettings.BRe,LevelSettings.Def,LevelSettings.BOr,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.BPu,LevelSettings.Def,LevelSettings.BGr,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.BDB,LevelSettings.Def,LevelSettings.BRe,LevelSettings.Def,LevelSettings.BBl,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def} //10
         },
         PartVCondition = this.VictoryCondition
      };

      // This is created after the initialiser so it can take the part's Width (7). The other
      // arguments are passed as they stand.
      p_Part.InitialSodaPositions = new InitialSodaPositions(p_Part.Width, 00, 1, -1, 1);

      // This is the level's only part, placed at the origin.
      this.LevelParts.Add(p_Part);
   }
}
