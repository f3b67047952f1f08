/*
 * Builds a single-part level in its constructor. The spawn colours, move limit, pop-the-bottles
 * victory condition and star scores are set first. Then one 6 by 8 part is described and appended
 * to LevelParts.
 */
using UnityEngine;

public class Level1 : PopTheBottlesLevelSettings
{
   public Level1()
   {
      SpawnSet = new[]
      {
         LevelSettings.Red, LevelSettings.DBl, LevelSettings.Orn,
         LevelSettings.Blu, LevelSettings.Pur, LevelSettings.Grn
      };

      MaxMoves = 16;

      // The 8 equals the count of non-Def entries in CandyMatrix below: four on the third row and
      // four on the sixth.
      this.VictoryCondition = new PopTheBottlesCondition(8);

      DefineStarsScore(100, 1000, 1500);

      // Both matrices hold Height rows of Width entries, so each literal has 8 rows of 6.
      // PartVCondition points at the same object as the level's VictoryCondition, not a second
      // instance.
      LevelPart p_Part = new LevelPart
      {
         Width = 6,
         Height = 8,
		 InitialPos = Vector3.zero,
         BrickMatrix = new BT[,]
         {
            {BT.Bhb , BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb}, //03
            {BT.Bhb , BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
            {BT.Reg , BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
            {BT.Reg , BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
            {BT.Reg , BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
            {BT.Reg , BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
            {BT.Reg , BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
            {BT.Reg , BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg} //10
         },
         CandyMatrix = new[,]
         {
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}, //03
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.BRe,LevelSettings.BGr,LevelSettings.BOr,LevelSettings.BRe,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.BOr,LevelSettings.BBl,LevelSettings.BPu,LevelSettings.BDB,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def} //10
         },
         PartVCondition = this.VictoryCondition
      };

      // This is set after the initializer because it reads p_Part.Width, and an object initializer
      // cannot use p_Part before the assignment completes. The second argument here is zero.
      p_Part.InitialSodaPositions = new InitialSodaPositions(p_Part.Width, 00, 1, -1, 1);

      this.LevelParts.Add(p_Part);
   }
}
