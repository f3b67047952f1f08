/// <summary>
/// Describes a 9 by 9 collect-chocolate level with one part and no spawners or soda positions of
/// its own. The constructor sets 27 moves, a CollectChocolateCondition built with no count and
/// three rising star thresholds. It then fills the part's brick and candy matrices and adds the
/// part to LevelParts. CCh bricks appear only in the bottom row, at columns 1, 5 and 9. Hon1, Hon2
/// and Hon3 bricks fill rows 4 to 9 in a pattern that is mirrored left to right.
/// </summary>
public class Level100 : CollectChocolateLevelSettings
{
   public Level100()
   {
      MaxMoves = 27;

      // Unlike the counted conditions in the other levels, this one gets no number, so no target
      // count comes from this file.
      this.VictoryCondition = new CollectChocolateCondition();

      DefineStarsScore(300, 3000, 4000);

      // The candy matrix is not mirrored by kind. Row 6 holds VOr and VBl at its two ends. The
      // bottom row holds HRe and VRe in columns 4 and 6, either side of the centre CCh brick.
      LevelPart p_Part = new LevelPart
      {
         Width = 9,
         Height = 9,
		 InitialPos = UnityEngine.Vector3.zero,
         BrickMatrix = new BT[,]
         {
            {BT.Reg    , BT.Reg , BT.Reg , BT.Reg  , BT.Reg , BT.Reg  , BT.Reg , BT.Reg   , BT.Reg   }, //01
            {BT.Reg    , BT.Reg , BT.Reg , BT.Reg  , BT.Reg , BT.Reg  , BT.Reg , BT.Reg   , BT.Reg   },
            {BT.Reg    , BT.Reg , BT.Reg , BT.Reg  , BT.Reg , BT.Reg  , BT.Reg , BT.Reg   , BT.Reg   },
            {BT.Reg    , BT.Hon3, BT.Reg , BT.Reg  , BT.Reg , BT.Reg  , BT.Reg , BT.Hon3  , BT.Reg   },
            {BT.Hon1   , BT.Hon1, BT.Hon2, BT.Reg  , BT.Hon3, BT.Reg  , BT.Hon2, BT.Hon1  , BT.Hon1  }, //05
            {BT.Reg    , BT.Reg , BT.Hon2, BT.Reg  , BT.Reg , BT.Reg  , BT.Hon2, BT.Reg   , BT.Reg   },
            {BT.Reg    , BT.Reg , BT.Hon2, BT.Reg  , BT.Hon2, BT.Reg  , BT.Hon2, BT.Reg   , BT.Reg   },
            {BT.Reg    , BT.Reg , BT.Hon1, BT.Hon2 , BT.Reg , BT.Hon2 , BT.Hon1, BT.Reg   , BT.Reg   },
            {BT.CCh    , BT.Reg , BT.Hon1, BT.Reg  , BT.CCh, BT.Reg  , BT.Hon1, BT.Reg   , BT.CCh  }
         },
         PartVCondition = this.VictoryCondition,
         CandyMatrix = new[,]
         {
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}, //01
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}, //05
            {LevelSettings.VOr,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.VBl},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.HRe,LevelSettings.Def,LevelSettings.VRe,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}
         }
      };

      this.LevelParts.Add(p_Part);
   }
}
