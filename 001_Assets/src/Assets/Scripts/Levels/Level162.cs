/*
 * Configures a single-part honey-bears level: the constructor sets the move limit, the star
 * thresholds and a CollectHoneyBearsCondition, then builds one 9 by 9 part whose brick layout is
 * mostly HBe1 and HBe2 cells and whose candy layout puts Swr entries in the upper rows. No
 * SpawnSet is assigned here, unlike the other levels shown.
 */
using UnityEngine;

public class Level162 : CollectHoneyBearsLS
{
    public Level162()
    {
        MaxMoves = 28;
        // The brick layout holds exactly 44 HBe1 or HBe2 cells (none in the first two rows, then
        // 4, 5, 9, 9, 9, 5 and 3 by row), the same number passed here, so editing the layout or
        // this value alone breaks that match.
        VictoryCondition = new CollectHoneyBearsCondition(44);
        DefineStarsScore(600, 12000, 14000);

        //==========================================================================================================================================

        LevelPart lp = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,]
            {
                { BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  },
                { BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  },
                { BT.Reg,  BT.HBe1, BT.HBe1, BT.Hon1, BT.Hon1, BT.Hon1, BT.HBe1, BT.HBe1, BT.Reg, },
                { BT.HBe1, BT.Reg,  BT.HBe1, BT.Reg,  BT.HBe2, BT.Reg,  BT.HBe1, BT.Reg,  BT.HBe1, },
                { BT.HBe1, BT.HBe1, BT.HBe1, BT.HBe2, BT.HBe2, BT.HBe2, BT.HBe1, BT.HBe1, BT.HBe1, },
                { BT.HBe1, BT.HBe1, BT.HBe1, BT.HBe2, BT.HBe2, BT.HBe2, BT.HBe1, BT.HBe1, BT.HBe1, },
                { BT.HBe1, BT.HBe1, BT.HBe1, BT.HBe2, BT.HBe2, BT.HBe2, BT.HBe1, BT.HBe1, BT.HBe1, },
                { BT.Bhb,  BT.HBe1, BT.HBe1, BT.Hon1, BT.HBe1, BT.Hon1, BT.HBe1, BT.HBe1, BT.Bhb,  },
                { BT.Bhb,  BT.Bhb,  BT.HBe1, BT.Hon1, BT.HBe1, BT.Hon1, BT.HBe1, BT.Bhb,  BT.Bhb,  },
            },
            PartVCondition = VictoryCondition,
            CandyMatrix = new CandyInfo[,]
            {
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Swr,Def,Def,Def,Def,Def,Def,Def,Swr},
                {Def,Swr,Swr,Swr,Swr,Swr,Swr,Swr,Def},
                {Swr,Def,Swr,Def,Swr,Def,Swr,Def,Swr},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
            },
        };

        LevelParts.Add(lp);
    }
}
