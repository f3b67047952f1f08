/*
 * Builds a 9-by-9 level from CollectGumLevelSettings with 45 moves and three ascending score
 * values. It uses GumB, GumT, Reg and Bhb bricks and places five Meg entries in the candy grid. It
 * sets no VictoryCondition and adds no spawners itself, so the part's condition is whatever the
 * inherited property holds when this runs.
 */
using UnityEngine;

public class Level180 : CollectGumLevelSettings 
{
    public Level180()
    {
        MaxMoves = 45; 
        DefineStarsScore(100, 3000, 4000);
        
        #region Level Parts
        // Counting from zero, the two Reg bricks are at row 5 column 1 and row 7 column 4, the
        // same cells that hold Meg in the CandyMatrix. The other three Meg entries sit on GumB
        // cells.
        LevelPart part1 = new LevelPart()
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new[,]
            {
                { BT.GumB,BT.GumB,BT.GumB,BT.GumB,BT.GumB, BT.GumB,BT.GumB,BT.GumB,BT.GumB },
                { BT.GumB,BT.GumB,BT.GumB,BT.GumB,BT.GumB, BT.GumB,BT.GumB,BT.GumB,BT.GumB },
                { BT.GumB,BT.GumB,BT.GumB,BT.GumB,BT.GumB, BT.GumB,BT.GumB,BT.GumB,BT.GumB },
                { BT.GumB,BT.GumB,BT.GumB,BT.GumB,BT.GumB, BT.GumB,BT.GumB,BT.GumB,BT.GumB },
                { BT.GumT,BT.GumT,BT.GumT,BT.GumB,BT.GumB,  BT.GumB,BT.GumT,BT.GumT,BT.GumT },
                { BT.GumT,BT.Reg,BT.GumT, BT.GumB,BT.GumB,   BT.GumB,BT.GumT, BT.GumB,BT.GumT },
                { BT.GumT,BT.GumT,BT.GumT, BT.GumT,BT.GumT, BT.GumT,BT.GumT,BT.GumT,BT.GumT },
                { BT.GumB,BT.GumB,BT.GumB, BT.GumT,BT.Reg, BT.GumT,BT.GumB,BT.GumB,BT.GumB },
                { BT.Bhb,BT.Bhb,BT.GumB,BT.Bhb,BT.Bhb,  BT.Bhb,BT.GumB,BT.Bhb,BT.Bhb  },
            },
            PartVCondition = VictoryCondition, 
            CandyMatrix = new[,]
            { 
                { Def,Def,Def,Def,Def, Def,Def,Def,Def },
                { Def,Def,Def,Def,Def, Def,Def,Def,Def },
                { Def,Def,Def,Def,Def, Def,Def,Def,Def },
                { Def,Def,Def,Def,Def, Def,Def,Def,Def },
                { Def,Def,Def,Def,Def, Def,Def,Def,Def },

                { Def,Meg,Def,Def,Def, Def,Def,Meg,Def },
                { Def,Def,Def,Def,Def, Def,Def,Def,Def },

                { Def,Def,Def,Def,Meg, Def,Def,Def,Def },

                { Def,Def,Meg,Def,Def, Def,Meg,Def,Def },
            }
        };
        #endregion
        
        // The part is registered without any spawners having been added in this constructor.
        LevelParts.Add(part1);
    }
}
