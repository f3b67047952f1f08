/*
 * Configures a PullBearsLevelSettings level on one 9 by 9 part. The level-wide condition is a
 * PullBearsCondition built with 2, while the part gets its own PullBearsCondition built with 1.
 * They are therefore two separate objects, unlike the levels above, where the part shares
 * VictoryCondition. The part lists nine target cells, and its soda positions are attached after
 * the initializer and before the part is added.
 */
using System.Collections.Generic;

public class Level49 : PullBearsLevelSettings
{
    public Level49()
    {
        SpawnSet = SpawnSet5Colors;
        MaxMoves = 40;
        DefineStarsScore(300, 5000, 7500);
        // The argument 2 equals the number of Bea entries placed in the candy matrix's last row.
        VictoryCondition = new PullBearsCondition(2);
        // BearTargetCells holds nine positions sharing second coordinate 8, with first coordinates
        // 1 through 9. In the candy matrix, rows 2 and 4 place non-Def entries at columns 1, 3, 5
        // and 7: VGr, BRe, BYe, VBl, then BRe, BGr, BBl, BYe. Bea sits at columns 2 and 6 of row
        // 8.
        LevelPart part0 = new LevelPart
            {
                Width = 9,
                Height = 9,
                InitialPos = new UnityEngine.Vector3(0.0f, 0.0f, 0.0f),
                BearTargetCells = new List<GamePosition>
                    {
                        new GamePosition(1, 8),
                        new GamePosition(2, 8),
                        new GamePosition(3, 8),
                        new GamePosition(4, 8),
                        new GamePosition(5, 8),
                        new GamePosition(6, 8),
                        new GamePosition(7, 8),
                        new GamePosition(8, 8),
                        new GamePosition(9, 8)
                    },
                BrickMatrix =
                    new BT[,] 
						{ 
							{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg}, 
							{BT.Cup,BT.Cup2,BT.Cup3,BT.Cup2,BT.Cup,BT.Cup2,BT.Cup3,BT.Cup2,BT.Cup}, 
							{BT.Cup3,BT.Reg,BT.Cup3,BT.Reg,BT.Cup3,BT.Reg,BT.Cup3,BT.Reg,BT.Cup3}, 
							{BT.Cup3,BT.Cup4,BT.Cup3,BT.Cup4,BT.Cup3,BT.Cup4,BT.Cup3,BT.Cup4,BT.Cup3}, 
							{BT.Cup4,BT.Reg,BT.Cup4,BT.Reg,BT.Cup4,BT.Reg,BT.Cup4,BT.Reg,BT.Cup4}, 
							{BT.Cup,BT.Cup2,BT.Cup2,BT.Cup2,BT.Cup2,BT.Cup2,BT.Cup2,BT.Cup2,BT.Cup}, 
							{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg}, 
							{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg}, 
							{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg}
						},
                PartVCondition = new PullBearsCondition(1),
                CandyMatrix = new CandyInfo[,]
						{
						{Def,Def,Def,Def,Def,Def,Def,Def,Def}, 
                        {Def,Def,Def,Def,Def,Def,Def,Def,Def}, 
                        {Def,VGr,Def,BRe,Def,BYe,Def,VBl,Def}, 
                        {Def,Def,Def,Def,Def,Def,Def,Def,Def}, 
                        {Def,BRe,Def,BGr,Def,BBl,Def,BYe,Def}, 
                        {Def,Def,Def,Def,Def,Def,Def,Def,Def}, 
                        {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                        {Def,Def,Def,Def,Def,Def,Def,Def,Def}, 
                        {Def,Def,Bea,Def,Def,Def,Bea,Def,Def}
						}
            };
        // This stays outside the initializer because it reads part0.Width (9), and part0 cannot be
        // referenced inside its own object initializer. The other arguments, 2, 1, -1 and 1, are
        // passed as given.
        part0.InitialSodaPositions = new InitialSodaPositions(part0.Width, 2, 1, -1, 1);
        // The soda positions are set before the part is added, so the part already carries them
        // when it joins LevelParts.
        LevelParts.Add(part0);
    }
}
