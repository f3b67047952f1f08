/*
 * Builds a chocolate-collection level with 42 moves and five-color spawns. Its
 * CollectChocolateCondition takes no count argument and is shared as both the level's
 * VictoryCondition and the single part's PartVCondition. The 9 by 9 brick matrix holds the whole
 * layout, while the candy matrix is all Def.
 */
using UnityEngine;

public class Level109 : CollectChocolateLevelSettings
{
    public Level109()
    {
        SpawnSet = SpawnSet5Colors;
        MaxMoves = 42;
        DefineStarsScore(1000, 4000, 6000);
        // Assigned before the LevelPart initializer, so that PartVCondition below picks up this
        // instance rather than an earlier value.
        VictoryCondition = new CollectChocolateCondition();

        // The brick matrix is mirrored around the middle column. CCh appears eight times: in the
        // middle column of rows four to six, and across the bottom two rows. Bhb fills the lower
        // corners and the top of the middle column.
        var lp = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,]
            {
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Reg, BT.Hon6, BT.Hon6, BT.Hon6, BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Reg, BT.Hon6, BT.CCh, BT.Hon6, BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Reg, BT.Hon5, BT.CCh, BT.Hon5, BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Reg, BT.Hon5, BT.CCh, BT.Hon5, BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Hon3, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon3, BT.Reg, BT.Reg},
                {BT.Bhb, BT.Bhb, BT.Hon6, BT.CCh, BT.CCh, BT.CCh, BT.Hon6, BT.Bhb, BT.Bhb},
                {BT.Bhb, BT.Bhb, BT.Hon6, BT.CCh, BT.Bhb, BT.CCh, BT.Hon6, BT.Bhb, BT.Bhb}
            },
            PartVCondition = VictoryCondition,

            CandyMatrix = new[,]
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

        // Added after the initializer has filled every field, as the only part.
        LevelParts.Add(lp);
    }
}
