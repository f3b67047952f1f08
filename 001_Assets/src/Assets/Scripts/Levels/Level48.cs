/*
 * Sets up a level on one part that is 9 wide and 7 tall, using the four-colour spawn set and a
 * 20-move limit. Five FrozenBear entries become the FindBearsCondition. It is assigned before the
 * part initializer so the part's PartVCondition holds the same object. DefineStarsScore comes
 * after it here, and nothing in this constructor reads the star values.
 */
using System.Collections.Generic;

public class Level48 : FindBearsLevelSettings
{
    public Level48()
    {
        SpawnSet = SpawnSet4Colors;
        // There are two S1x2 bears at (4,5) and (6,5), and three S2x1 bears at (1,1), (1,6) and
        // (7,6).
        List<FrozenBear> fb = new List<FrozenBear>
            {
                new FrozenBear(new GamePosition(1, 1), HiddenObjectSize.S2x1),
                new FrozenBear(new GamePosition(4, 5), HiddenObjectSize.S1x2),
                new FrozenBear(new GamePosition(6, 5), HiddenObjectSize.S1x2),
                new FrozenBear(new GamePosition(1, 6), HiddenObjectSize.S2x1),
                new FrozenBear(new GamePosition(7, 6), HiddenObjectSize.S2x1)
            };
        MaxMoves = 20;
        VictoryCondition = new FindBearsCondition(fb);
        DefineStarsScore(100, 7000, 8500);

        // All three matrices have 7 rows of 9 entries, matching Height 7 and Width 9. Dir.None
        // fills row 4, column 8 of rows 0 to 3, and column 4 of row 5. Each of those cells holds
        // BT.Bhb or BT.Hb in the brick matrix, a pairing to keep when editing. Rows 0 to 3
        // otherwise point R, and rows 5 and 6 point L.
        LevelPart part0 = new LevelPart
            {
                Width = 9,
                Height = 7,
                InitialPos = new UnityEngine.Vector3(0.0f, 0.0f, 0.0f),
                DirectionMatrix =
                    new Dir[,] 
						{ 
                            {Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.None}, 
                            {Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.None}, 
                            {Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.None}, 
                            {Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.R,Dir.None},  
							{Dir.None,Dir.None,Dir.None,Dir.None,Dir.None,Dir.None,Dir.None,Dir.None,Dir.None},  
							{Dir.L,Dir.L,Dir.L,Dir.L,Dir.None,Dir.L,Dir.L,Dir.L,Dir.L},  
							{Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L,Dir.L}
						},
                BrickMatrix =
                    new BT[,] 
						{
                            {BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Hb}, 
                            {BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Hb}, 
							{BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Hb},
							{BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Hb}, 
							{BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb},
							{BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Bhb,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2}, 
							{BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2}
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
							{Def,Def,Def,Def,Def,Def,Def,Def,Def}
						}
            };
        // This adds the single part; its 7-row height differs from the 9 by 9 parts of the other
        // levels here.
        LevelParts.Add(part0);

    }
}
