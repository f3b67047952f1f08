/*
 * Configures level 99 as one 8 by 8 part with 18 moves, the five-color spawn set, a honey-bear
 * collection condition and three score thresholds. The part has its own brick layout and a candy
 * matrix that holds only Def entries.
 */
using UnityEngine;

//Level 99 Square of Honey
public class Level99 : CollectHoneyBearsLS
{
    public Level99()
        : base()
    {
        MaxMoves = 18;
        SpawnSet = SpawnSet5Colors ;

	    // Set before the part is built because the part's PartVCondition takes this same object;
	    // moving it below the initializer would leave the part with the earlier value.
	    VictoryCondition  = new CollectHoneyBearsCondition(10);

        DefineStarsScore(500, 7000, 9000); 
        {
            LevelPart firstPat = new LevelPart
            {
                Width = 8, Height = 8, InitialPos = Vector3.zero,
                BrickMatrix = new[,]
                {
                    { BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Reg  },
                    { BT.Hon1, BT.Hon1, BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Hon1, BT.Hon1 },
                    { BT.Hon1, BT.Hon1, BT.Hon2, BT.Reg , BT.Reg , BT.Hon2, BT.Hon1, BT.Hon1 },
                    { BT.HBe2, BT.Hon1, BT.Hon2, BT.Reg , BT.Reg , BT.Hon2, BT.Hon1, BT.HBe2 },
                    { BT.HBe2, BT.Hon1, BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Hon1, BT.HBe2 },
                    { BT.HBe2, BT.Hon1, BT.Hon2, BT.Reg , BT.Reg , BT.Hon2, BT.Hon1, BT.HBe2 },
                    { BT.HBe2, BT.Hon1, BT.Hon2, BT.Reg , BT.Reg , BT.Hon2, BT.Hon1, BT.HBe2 },
                    { BT.HBe2, BT.Hon1, BT.Reg , BT.Reg , BT.Reg , BT.Reg , BT.Hon1, BT.HBe2 },
                },
				PartVCondition = VictoryCondition ,
                CandyMatrix = new[,]
				{
        			{Def , Def, Def , Def, Def , Def,  Def , Def},
        			{Def , Def, Def , Def, Def , Def,  Def , Def},
					{Def , Def, Def , Def, Def , Def,  Def , Def},
					{Def , Def, Def , Def, Def , Def,  Def , Def},
					{Def , Def, Def , Def, Def , Def,  Def , Def},
					{Def , Def, Def , Def, Def , Def,  Def , Def},
					{Def , Def, Def , Def, Def , Def,  Def , Def},
					{Def , Def, Def , Def, Def , Def,  Def , Def},
                },
            };
            // The part is added without any spawners being attached in this constructor.
            LevelParts.Add(firstPat);
        }
    }
}
