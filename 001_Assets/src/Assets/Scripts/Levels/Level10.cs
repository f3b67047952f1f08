/*
 * Defines a tall pull-the-bears level as one 9 by 24 part. The constructor sets the move limit, a
 * level-wide victory condition and star scores. It then builds the part from a row of bear target
 * cells, brick and candy matrices and the part's own victory condition. Spawners and initial soda
 * positions are attached only after p_Part has been assigned, since they use the variable. Only
 * then is the part added to LevelParts, so it is complete before it joins the list.
 */
using System.Collections.Generic;

/// <summary>
/// Derives from PullBearsLevelSettings and uses PullBearsCondition, matching settings base and
/// condition type as each level here does.
/// </summary>
public class Level10 : PullBearsLevelSettings
{
   /// <summary>
   /// All setup happens in this parameterless constructor, so creating the object is all it takes
   /// to get a filled-in level.
   /// </summary>
   public Level10()
   {
      MaxMoves = 25;

      // The 3 equals the number of Bea entries in CandyMatrix. There is one in row 11 and two in
      // rows 23 and 24, all in column 5.
      this.VictoryCondition = new PullBearsCondition(3);

      // DefineStarsScore gets three rising values, 300, 3500 and 4500; every level in these files
      // passes its three values in rising order.
      DefineStarsScore(300, 3500, 4500);

      // BearTargetCells lists all nine columns at y 21, so x values in this file run from 1 to
      // Width rather than from 0. A blank line in each matrix separates rows 1 to 15 from rows 16
      // to 24. The lower block holds most of the non-Reg bricks and two of the three Bea entries.
      // PartVCondition is a separate PullBearsCondition(2), not the level's object, so the part
      // holds 2 while the level holds 3.
      LevelPart p_Part = new LevelPart
      {
         Width = 9,
         Height = 24,
		 InitialPos = UnityEngine.Vector3.zero,
         BearTargetCells = new List<GamePosition>
         {
            new GamePosition(1, 21),
            new GamePosition(2, 21),
            new GamePosition(3, 21),
            new GamePosition(4, 21),
            new GamePosition(5, 21),
            new GamePosition(6, 21),
            new GamePosition(7, 21),
            new GamePosition(8, 21),
            new GamePosition(9, 21)
         },
         BrickMatrix = new BT[,]
         {
            {BT.Reg , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg }, //01
            {BT.Reg , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg }, 
            {BT.Reg , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg },
            {BT.Cup , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Cup},
            {BT.Reg , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg }, //05
            {BT.Cup , BT.Reg  , BT.Cup2 , BT.Reg  , BT.Reg  , BT.Reg  , BT.Cup2 , BT.Reg  , BT.Cup},
            {BT.Reg , BT.Reg  , BT.Reg  , BT.Reg  , BT.Cup2 , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg },
            {BT.Reg , BT.Reg  , BT.Cup2 , BT.Reg  , BT.Reg  , BT.Reg  , BT.Cup2 , BT.Reg  , BT.Reg },
            {BT.Reg , BT.Reg  , BT.Reg  , BT.Reg  , BT.Cup2 , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg },
            {BT.Reg , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg }, //10
            {BT.Reg , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg },
            {BT.Cup , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Cup},
            {BT.Reg , BT.Cup  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Cup  , BT.Reg}, //13
            {BT.Cup , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Cup},
            {BT.Reg , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg }, //15  
             
            {BT.Bhb , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Reg  , BT.Bhb}, //16
            {BT.Bhb , BT.Bhb  , BT.Reg  , BT.Reg  , BT.Cup  , BT.Reg  , BT.Reg  , BT.Bhb  , BT.Bhb},
            {BT.Bhb , BT.Bhb  , BT.Bhb  , BT.Hb   , BT.Cup  , BT.Hb   , BT.Bhb  , BT.Bhb  , BT.Bhb},
            {BT.Bhb , BT.Bhb  , BT.Bhb  , BT.Hb   , BT.Cup  , BT.Hb   , BT.Bhb  , BT.Bhb  , BT.Bhb}, //19
            {BT.Bhb , BT.Bhb  , BT.Bhb  , BT.Hb   , BT.Cup  , BT.Hb   , BT.Bhb  , BT.Bhb  , BT.Bhb},
            {BT.Bhb , BT.Bhb  , BT.Bhb  , BT.Cup2 , BT.Reg  , BT.Cup2 , BT.Bhb  , BT.Bhb  , BT.Bhb},
            {BT.Bhb , BT.Bhb  , BT.Cup  , BT.Cup2 , BT.Reg  , BT.Cup2 , BT.Cup  , BT.Bhb  , BT.Bhb},
            {BT.Bhb , BT.Cup  , BT.Cup  , BT.Cup2 , BT.Reg  , BT.Cup2 , BT.Cup  , BT.Cup  , BT.Bhb},
            {BT.Cup , BT.Cup  , BT.Cup  , BT.Cup2 , BT.Reg  , BT.Cup2 , BT.Cup  , BT.Cup  , BT.Cup} //24
         },
         PartVCondition = new PullBearsCondition(2),
         CandyMatrix = new[,]
         {
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}, //01
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}, //05
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}, //10
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Bea,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.CGr,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.CBl}, //13
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}, //15 
              
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}, //16
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}, //19
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.VGr,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.WRe,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Bea,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
            {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Bea,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def} //24
         }
      };
      // Eight spawners, one per column except column 5, each given SpawnSet. This constructor
      // never assigns SpawnSet, so they receive whatever value it holds when these lines run.
      // Their y values 10, 9, 8, 8, 8, 8, 9, 10 mirror each other across column 5, forming a
      // shallow V.
      p_Part.Spawners.Add(new Spawner(new GamePosition(1, 10), SpawnSet));
      p_Part.Spawners.Add(new Spawner(new GamePosition(2, 09), SpawnSet));
      p_Part.Spawners.Add(new Spawner(new GamePosition(3, 08), SpawnSet));
      // The jump from x 4 here to x 6 on the next line is where column 5 is left out.
      p_Part.Spawners.Add(new Spawner(new GamePosition(4, 08), SpawnSet));
      p_Part.Spawners.Add(new Spawner(new GamePosition(6, 08), SpawnSet));
      p_Part.Spawners.Add(new Spawner(new GamePosition(7, 08), SpawnSet));
      p_Part.Spawners.Add(new Spawner(new GamePosition(8, 09), SpawnSet));
      // The last spawner mirrors the first one at (1, 10).
      p_Part.Spawners.Add(new Spawner(new GamePosition(9, 10), SpawnSet));

      // Here the second argument is Height, 24, while the trailing 1, -1, 1 are the same values
      // Level1 passes.
      p_Part.InitialSodaPositions = new InitialSodaPositions(p_Part.Width, p_Part.Height, 1, -1, 1);

      // Added last so the list receives the part with its spawners and soda positions already
      // attached; it is this level's only part.
      this.LevelParts.Add(p_Part);
   }
}
