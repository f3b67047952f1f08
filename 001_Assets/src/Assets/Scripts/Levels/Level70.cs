/*
 * Defines a 30-move level on CollectChocolateLevelSettings with one 9 by 9 LevelPart. Its brick
 * grid frames a central plus of BT.Cag cells, and its candy grid places five non-Def candies on
 * exactly those cells. The part reuses the inherited VictoryCondition and is appended to
 * LevelParts.
 */
using UnityEngine;

public class Level70 : CollectChocolateLevelSettings {

    public Level70(){
        MaxMoves = 30;

        DefineStarsScore(100, 3000, 5000);
        
        LevelPart part0 = new LevelPart();
        part0.Width = 9;
        part0.Height = 9;
        part0.InitialPos = Vector3.zero;
        // BT.Cag occupies (3,4), (4,3), (4,4), (4,5) and (5,4) as row, column. BT.CCh runs down
        // columns 1 and 7 and across row 7.
        part0.BrickMatrix = new BT[,]{
            {BT.Reg, BT.Cho, BT.Reg, BT.Cho, BT.Reg, BT.Cho, BT.Reg, BT.Cho, BT.Reg},
           
            {BT.Cho, BT.CCh, BT.Reg, BT.CCh, BT.Cho, BT.CCh, BT.Reg, BT.CCh, BT.Cho},
            {BT.Reg, BT.CCh, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.CCh, BT.Reg},
           
            {BT.Cho, BT.CCh, BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.CCh, BT.Cho},
            {BT.Reg, BT.CCh, BT.Reg, BT.Cag, BT.Cag, BT.Cag, BT.Reg, BT.CCh, BT.Reg},
            {BT.Cho, BT.CCh, BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.CCh, BT.Cho},
            
            {BT.Reg, BT.CCh, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.CCh, BT.Reg},
            {BT.Cho, BT.CCh, BT.CCh, BT.CCh, BT.CCh, BT.CCh, BT.CCh, BT.CCh, BT.Cho},
            {BT.Reg, BT.Cho, BT.Reg, BT.Cho, BT.Reg, BT.Cho, BT.Reg, BT.Cho, BT.Reg},
        };
        // Not set in this constructor; the value comes from the base class.
        part0.PartVCondition = VictoryCondition;
            // HYe, VGr, Meg, VRe and HBl sit on the five Cag cells. Moving a Cag brick without
            // moving its candy breaks that pairing.
            part0.CandyMatrix = new CandyInfo[,]{
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,HYe, Def,Def,Def,Def},
                {Def,Def,Def,VGr,Meg,VRe,Def,Def,Def},
                {Def,Def,Def,Def,HBl,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},

            };
        LevelParts.Add(part0);

    }
}
