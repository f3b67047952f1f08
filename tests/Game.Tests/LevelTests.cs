// The level model: Levels.GetLevel builds level n from the class Level<n>, and LevelSettings.AreValid checks it.
using System.Linq;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void EveryLevelLoadsAndIsValid()
    {
        // Levels 1 to 180 are each loaded and checked in turn. Each must exist and pass AreValid,
        // its victory condition's LevelType must match the level's Type, and its goal text must
        // not be empty.
        foreach (int n in Enumerable.Range(1, 180))
        {
            LevelSettings level = Levels.GetLevel(n);
            Assert.True(Levels.DoesLevelExist(n), "level " + n);
            Assert.True(level != null && level.AreValid(), "level " + n);
            Assert.Equal(level.Type, level.VictoryCondition.LevelType);
            Assert.False(string.IsNullOrEmpty(level.GoalText()), "goal text of level " + n);
        }
    }

    [Fact]
    public void GoalsAreCountedFromTheBoard()
    {
        LevelSettings chocolate = Enumerable.Range(1, 180).Select(Levels.GetLevel).First(l => l != null && l.Type == LevelType.Chocolate);
        // Takes the first chocolate level and counts the bricks of the six chocolate kinds over
        // all its parts. InitialChocolateNumber must equal that count.
        int bricks = chocolate.LevelParts.Sum(p => p.BrickMatrix.Cast<BT>().Count(b => b == BT.Cho || b == BT.CCh || b == BT.WCh1 || b == BT.WCh2 || b == BT.WCC1 || b == BT.WCC2));
        Assert.Equal(bricks, chocolate.InitialChocolateNumber);

        LevelSettings bears = Enumerable.Range(1, 180).Select(Levels.GetLevel).First(l => l != null && l.Type == LevelType.JellyBears);
        // Null cells are skipped. The JellyBear candies over all parts of the first bears level
        // must add up to the condition's progress target.
        int jelly = bears.LevelParts.Sum(p => p.CandyMatrix.Cast<CandyInfo>().Count(c => c != null && c.Type == ElementType.JellyBear));
        Assert.Equal(jelly, bears.VictoryCondition.GetProgressTarget());
    }

    [Fact]
    public void AWronglySetLevelIsNotValid()
    {
        // Each case calls GetLevel(130) again and then changes one thing before AreValid must
        // fail. The three changes are: a CollectGumCondition as the victory condition, the first
        // part added a second time, and a two-entry ChancesOfAppearing.
        LevelSettings level = Levels.GetLevel(130);
        level.VictoryCondition = new CollectGumCondition();
        Assert.False(level.AreValid());

        level = Levels.GetLevel(130);
        level.LevelParts.Add(level.LevelParts[0]);
        Assert.False(level.AreValid());

        level = Levels.GetLevel(130);
        level.ChancesOfAppearing = new[] { 50, 20 };
        Assert.False(level.AreValid());
    }
}
