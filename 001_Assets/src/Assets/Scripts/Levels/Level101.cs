/*
 * Sets up a 9 by 9 find-bears level whose victory condition is built from a list of five frozen
 * bears, each with a position and a size. The list is made first because FindBearsCondition takes
 * it as its argument. That same condition object is then given to the single part before the part
 * is added to LevelParts.
 */
using System.Collections.Generic;

public class Level101 : FindBearsLevelSettings
{
   public Level101()
   {
      // Takes the inherited SpawnSet6Colors rather than listing colours one by one as Level1 does.
      SpawnSet = SpawnSet6Colors;
	  
	  // Four bears use S1x2 and the one at (7, 2) uses S2x1. The bears at (1, 6) and (9, 6) mirror
	  // each other across the centre column; the others do not.
	  List<FrozenBear> p_FrozenBears = new List<FrozenBear>
	  {
	      new FrozenBear(new GamePosition(1, 6), HiddenObjectSize.S1x2),
	      new FrozenBear(new GamePosition(9, 6), HiddenObjectSize.S1x2),
	      new FrozenBear(new GamePosition(2, 4), HiddenObjectSize.S1x2),
	      new FrozenBear(new GamePosition(3, 2), HiddenObjectSize.S1x2),
	      new FrozenBear(new GamePosition(7, 2), HiddenObjectSize.S2x1)
	  };

      MaxMoves = 26;

      this.VictoryCondition = new FindBearsCondition(p_FrozenBears);

      DefineStarsScore(1000, 5500, 7500);

      // BrickMatrix uses new[,] without a type, which the compiler types as BT[,] because every
      // element is a BT value. Most cells are Fro2 or CFr2. Reg appears only in the top two
      // corners and in the bottom row, where two Cu2Fr cells break it up, and row 6 holds two
      // Cu3Fr cells. CandyMatrix places three Meg entries, in rows 2, 3 and 8.
      LevelPart p_Part = new LevelPart
      {
         Width = 9,
         Height = 9,
		 InitialPos = UnityEngine.Vector3.zero,
         BrickMatrix = new[,]
         {
            {BT.Reg  , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Reg  }, //01
            {BT.CFr2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.CFr2},
            {BT.CFr2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.CFr2},
            {BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 },
            {BT.Fro2 , BT.CFr2 , BT.CFr2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.CFr2 , BT.CFr2 , BT.Fro2 }, //05
            {BT.Fro2 , BT.CFr2 , BT.CFr2 , BT.Cu3Fr, BT.Fro2 , BT.Cu3Fr, BT.CFr2 , BT.CFr2 , BT.Fro2 },
            {BT.Fro2 , BT.CFr2 , BT.CFr2 , BT.CFr2 , BT.Fro2 , BT.CFr2 , BT.CFr2 , BT.CFr2 , BT.Fro2 },
            {BT.Fro2 , BT.CFr2 , BT.CFr2 , BT.CFr2 , BT.Fro2 , BT.CFr2 , BT.CFr2 , BT.CFr2 , BT.Fro2 },
            {BT.Reg  , BT.Cu2Fr, BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Cu2Fr, BT.Reg  }
         },
         PartVCondition = this.VictoryCondition,
         CandyMatrix = new[,]
         {
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}, //01
            {LevelSettings.FGr,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Meg},
            {LevelSettings.Meg,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.FYe},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}, //05
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.HBl,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.FRe,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.VOr,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Meg,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}
         }
      };

      // The part is added only once fully initialised, and it is the level's only part.
      this.LevelParts.Add(p_Part);
   }
}
