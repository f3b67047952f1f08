/*
 * Sets up a level on top of CollectChocolateLevelSettings entirely in the constructor: it sets a
 * 40-move limit and three score thresholds. It then builds one 9 by 9 LevelPart from a brick
 * layout and a candy layout. It links that part to the inherited VictoryCondition and appends it
 * to LevelParts.
 */
using UnityEngine;

public class Level69 : CollectChocolateLevelSettings {

    public Level69(){
        MaxMoves = 40;

        // Three ascending values, 100 < 4000 < 5000, handed to the base class.
        DefineStarsScore(100, 4000, 5000);
        
        LevelPart part0 = new LevelPart();
        part0.Width = 9;
        part0.Height = 9;
        part0.InitialPos = Vector3.zero;
        // Nine rows of nine entries, matching Height and Width above. The layout mirrors left to
        // right around column 4, which holds BT.CCh from row 3 down to the last row.
        part0.BrickMatrix = new BT[,]{
            {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
            {BT.Reg, BT.Reg, BT.Cup2, BT.Reg, BT.Reg, BT.Reg, BT.Cup2, BT.Reg, BT.Reg},
            {BT.Reg, BT.Reg, BT.Cho, BT.Reg, BT.Reg, BT.Reg, BT.Cho, BT.Reg, BT.Reg},
            
            {BT.Cup2, BT.Reg, BT.Reg, BT.Cho, BT.CCh, BT.Cho, BT.Reg, BT.Reg, BT.Cup2},
            {BT.Cho, BT.Reg, BT.Reg, BT.Reg, BT.CCh, BT.Reg, BT.Reg, BT.Reg, BT.Cho},
            {BT.Cho, BT.Cho, BT.Cup2, BT.Reg, BT.CCh, BT.Reg, BT.Cup2, BT.Cho, BT.Cho},
            
            {BT.Reg, BT.Cho, BT.Cho, BT.Cho, BT.CCh, BT.Cho, BT.Cho, BT.Cho, BT.Reg},
            {BT.Reg, BT.Reg, BT.Cho, BT.Cho, BT.CCh, BT.Cho, BT.Cho, BT.Reg, BT.Reg},
            {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.CCh, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
            };
        // VictoryCondition is never assigned in this constructor, so the part gets whatever the
        // base class holds when this body runs; C# runs the base constructor first.
        part0.PartVCondition = VictoryCondition;
            // Every cell holds Def, unlike levels that place other candies at chosen cells.
            part0.CandyMatrix = new CandyInfo[,]{
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
            };
        // This is the only part the constructor adds.
        LevelParts.Add(part0);

    }
}
