/*
 * Builds a level on a single 9 by 9 board. The constructor first fills the inherited settings:
 * spawn set, star scores and move limit. It then wraps twelve FrozenBear entries in a
 * FindBearsCondition and describes one LevelPart through parallel direction, brick and candy
 * matrices before appending it to LevelParts. The part reuses the level's own condition object
 * rather than building a separate one.
 */
using System.Collections.Generic;

public class Level44 : FindBearsLevelSettings
{
    public Level44()
    {
        SpawnSet = SpawnSet5Colors;
        DefineStarsScore(6, 2000, 3000);
        // Twelve entries, grouped by blank lines into sets of 5, 3, 1, 2 and 1. Each pairs a
        // GamePosition with a HiddenObjectSize: seven S1x2, three S2x1 and two S4x2. The list goes
        // straight into FindBearsCondition two statements below.
        List<FrozenBear> fb = new List<FrozenBear>
            {
                new FrozenBear(new GamePosition(2, 2), HiddenObjectSize.S2x1),
                new FrozenBear(new GamePosition(6, 8), HiddenObjectSize.S2x1),
                new FrozenBear(new GamePosition(7, 1), HiddenObjectSize.S2x1),
                new FrozenBear(new GamePosition(4, 1), HiddenObjectSize.S1x2),
                new FrozenBear(new GamePosition(3, 8), HiddenObjectSize.S2x1),

                new FrozenBear(new GamePosition(4, 3), HiddenObjectSize.S4x2),
                new FrozenBear(new GamePosition(4, 6), HiddenObjectSize.S4x2),
                new FrozenBear(new GamePosition(2, 3), HiddenObjectSize.S1x2),

                new FrozenBear(new GamePosition(9, 3), HiddenObjectSize.S1x2),

                new FrozenBear(new GamePosition(2, 7), HiddenObjectSize.S1x2),
                new FrozenBear(new GamePosition(1, 6), HiddenObjectSize.S1x2),

                new FrozenBear(new GamePosition(1, 3), HiddenObjectSize.S1x2)
            };
        MaxMoves = 28;
        // This has to come before the part initializer, because PartVCondition copies the
        // reference that VictoryCondition holds at that moment. If this line moved below the
        // initializer, the part would keep whatever value the field held before.
        VictoryCondition = new FindBearsCondition(fb);

        // Each inner brace is one row, so all three arrays are [9,9] and agree with Width and
        // Height. Every Dir.None cell (all of row 0, plus columns 0 and 8 of row 1) sits on a
        // BT.Bhb brick, a pairing to keep when editing either matrix. Rows 2 to 8 alternate
        // between L and R, with U at some row ends.
        LevelPart part0 = new LevelPart
            {
                Width = 9,
                Height = 9,
                InitialPos = new UnityEngine.Vector3(0.0f, 0.0f, 0.0f),
                DirectionMatrix =

                    new Dir[,]{
							{Dir.None,Dir.None,Dir.None,Dir.None,Dir.None,Dir.None,Dir.None,Dir.None,Dir.None},
							{Dir.None,Dir.L,Dir.L,Dir.L,Dir.U,Dir.R,Dir.R,Dir.R,Dir.None},
							{Dir.U,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.U},
							{Dir.U,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.U},
							{Dir.U,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L},
							{Dir.U,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.U},
							{Dir.U,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L},
							{Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.U},
							{Dir.U,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L}
						},
                BrickMatrix =
                    new BT[,] 
						{ 
							{BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb}, 
							{BT.Bhb,BT.Cu3Fr2,BT.Cu3Fr2,BT.Cu3Fr2,BT.Cu3Fr2,BT.Cu3Fr2,BT.Cu3Fr2,BT.Cu3Fr2,BT.Bhb}, 
							{BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2}, 
							{BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2}, 
							{BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2}, 
							{BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2}, 
							{BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2}, 
							{BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2}, 
							{BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2}
						},
                PartVCondition = VictoryCondition,
                CandyMatrix = new CandyInfo[,]
						{
							{Def,Def,Def,Def,Def,Def,Def,Def,Def}, 
							{Def,Def,Def,Def,Def,Def,Def,Def,Def},
							{Def,Def,Def,Def,Def,Def,Def,Def,Def}, 
							{Def,Def,Def,Def,Def,Def,Def,Def,Def},  
							{Def,Def,Def,Def,Def,Def,Def,Def,Def},  
							{Def,Def,Def,Def,Def,Def,Def,Def,Def},  
							{Def,Def,Def,Def,Def,Def,Def,Def,Def},  
							{Def,Def,Def,Def,Def,Def,Def,Def,Def},  
							{Def,Def,Def,Def,Def,Def,Def,Def,Def}
						}
            };
        // Exactly one part is added, so the whole board is this 9 by 9 part.
        LevelParts.Add(part0);

    }
}
