/*
 * Sets up a 15-move level on CollectChocolateLevelSettings that uses the inherited SpawnSet4Colors
 * preset and one 9 by 9 part. The top row alternates BT.Cag cells with BT.Hb and BT.Bhb ones, and
 * both outer columns are BT.CCh. The candy grid puts one non-Def candy on each of the four Cag
 * cells.
 */
using UnityEngine;

public class Level71 : CollectChocolateLevelSettings {

    public Level71(){

		SpawnSet = SpawnSet4Colors;

        MaxMoves = 15;

        DefineStarsScore(100, 4000, 5000);
        
        LevelPart part0 = new LevelPart();
        part0.Width = 9;
        part0.Height = 9;
        part0.InitialPos = Vector3.zero;
        // Columns 0 and 8 are BT.CCh in every row. BT.Hb fills columns 2 and 6 of rows 0 to 2, and
        // a single BT.Bhb sits at the top centre.
        part0.BrickMatrix = new BT[,]{
            {BT.CCh,		BT.Cag,					BT.Hb,		BT.Cag,					BT.Bhb,		BT.Cag,					BT.Hb,		BT.Cag,					BT.CCh	},
			{BT.CCh,		BT.Reg,					BT.Hb,		BT.Reg,					BT.Reg,		BT.Reg,					BT.Hb,		BT.Reg,					BT.CCh	},
			{BT.CCh,		BT.Reg,					BT.Hb,		BT.Reg,					BT.Reg,		BT.Reg,					BT.Hb,		BT.Reg,					BT.CCh	},
			
			{BT.CCh,		BT.Reg,					BT.Reg,		BT.Reg,					BT.Reg,		BT.Reg,					BT.Reg,		BT.Reg,					BT.CCh	},
			{BT.CCh,		BT.Reg,					BT.Reg,		BT.Reg,					BT.Reg,		BT.Reg,					BT.Reg,		BT.Reg,					BT.CCh	},
			{BT.CCh,		BT.Reg,					BT.Reg,		BT.Reg,					BT.Reg,		BT.Reg,					BT.Reg,		BT.Reg,					BT.CCh	},
			
			{BT.CCh,		BT.Reg,					BT.Reg,		BT.Reg,					BT.Reg,		BT.Reg,					BT.Reg,		BT.Reg,					BT.CCh	},
			{BT.CCh,		BT.Reg,					BT.Reg,		BT.Reg,					BT.Reg,		BT.Reg,					BT.Reg,		BT.Reg,					BT.CCh	},
			{BT.CCh,		BT.Reg,					BT.Reg,		BT.Reg,					BT.Reg,		BT.Reg,					BT.Reg,		BT.Reg,					BT.CCh	},
        };
        // VictoryCondition comes from the base class, since this constructor never assigns it.
        part0.PartVCondition = VictoryCondition;
            // CYe, VBl, VGr and CRe line up with the Cag cells at columns 1, 3, 5 and 7 of row 0;
            // every other cell is Def.
            part0.CandyMatrix = new CandyInfo[,]{
                {Def,	CYe,	Def,	VBl,	Def,	VGr,	Def,	CRe,	Def},
                {Def,	Def,	Def,	Def,	Def,	Def,	Def,	Def,	Def},
                {Def,	Def,	Def,	Def,	Def,	Def,	Def,	Def,	Def},
                {Def,	Def,	Def,	Def,	Def,	Def,	Def,	Def,	Def},
                {Def,	Def,	Def,	Def,	Def,	Def,	Def,	Def,	Def},
                {Def,	Def,	Def,	Def,	Def,	Def,	Def,	Def,	Def},
                {Def,	Def,	Def,	Def,	Def,	Def,	Def,	Def,	Def},
                {Def,	Def,	Def,	Def,	Def,	Def,	Def,	Def,	Def},
                {Def,	Def,	Def,	Def,	Def,	Def,	Def,	Def,	Def},
            };
        LevelParts.Add(part0);

    }
}
