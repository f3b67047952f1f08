// Bricks and the five other goals: chocolate, gum, honey bears, frozen bears, jelly bears over parts and regions.
using System;
using System.Linq;
using Xunit;

public class BricksTests : SceneTest
{
    public BricksTests()
    {
        // Both values are set before OpenMap, so the map opens with them in place. Every level
        // played below (up to 166) lies under 180.
        LevelsController.LastOpenedLevel = 180;
        OpenMap();
    }

    private static BricksField Bricks
    {
        // GameField.I is read again on each access, so the bricks always belong to the level
        // loaded at the time of the call.
        get { return GameField.I.BricksField; }
    }

    private static bool Is(GamePosition pos, ElementType type)
    {
        // An empty cell (null brick) gives false for any type, so worth functions can call this on
        // positions with no brick.
        Brick brick = Bricks.GetBrick(pos);
        return brick != null && brick.ElementType == type;
    }

    // swipes a move the game itself offers (its list of possible moves), the one that touches most goal cells
    private static string PlayMove(Func<GamePosition, int> worth)
    {
        // Each offered combination is scored over its match cells plus both swapped cells: each
        // cell's worth is summed with the worth of its four direct neighbours. A cell in both
        // lists is counted twice. Worth may be negative, so the highest score can be the least
        // penalised move. First() throws when the game offers no combination.
        Combination best = GameField.I.PossibleCombinations
            .OrderByDescending(c => c.Match.CandyPositions.Concat(new[] { c.SwitchPair.First, c.SwitchPair.Second })
                .Sum(p => GamePosition.Direct4.Sum(d => worth(p + d)) + worth(p)))
            .First();
        GamePosition a = best.SwitchPair.First, b = best.SwitchPair.Second;
        // The direction is chosen by comparing the second cell to the first, with y growing
        // upward. For a=(3,2) and b=(3,3) the swipe is "up".
        return Swipe(a.x, a.y, b.x > a.x ? "right" : b.x < a.x ? "left" : b.y > a.y ? "up" : "down");
    }

    private static string Progress()
    {
        string screen = Screen();
        int at = screen.IndexOf("ProgressCount: ");
        // The result is the screen text from "ProgressCount: " to the end of that line, or "done"
        // when the label is gone.
        return at < 0 ? "done" : screen.Substring(at, screen.IndexOf('\n', at) - at);
    }

    [Fact]
    public void AChocolateLevelIsPlayedBySwipesToVictory()
    {
        PlayLevel(31);
        Assert.Contains("ProgressCount: 24", Screen());
        // Play stops after at most 12 moves, or earlier once the win form is on screen.
        for (int i = 0; i < 12 && !Screen().Contains("[WinForm]"); i++)
        {
            PlayMove(p => Bricks.GetBrick(p) != null && Bricks.GetBrick(p).IsChocolate() ? 1 : 0);
        }
        // Twenty seconds of game time let the last cascade and the win form settle before the
        // chocolate counter is checked.
        Wait(20f);
        Assert.True(Screen().Contains("[WinForm]") && TurnEvents.ChocolateLeft == 0, Screen());
    }

    [Theory]
    [InlineData(166, ElementType.GumBottom, "ProgressCount: 16")]
    [InlineData(78, ElementType.HoneyBearBrick, "ProgressCount: 0/11")]
    [InlineData(4, ElementType.FrozenBrick, "ProgressCount: 0/4")]
    public void EachGoalIsCountedAsItsBricksGo(int level, ElementType goal, string start)
    {
        PlayLevel(level);
        Assert.Contains(start, Screen());
        // The loop stops once the start text changes, that is, after the first goal brick counts,
        // or after 14 moves.
        for (int i = 0; i < 14 && Screen().Contains(start); i++)
        {
            // For the gum goal, cells with GumTop count as goal cells too.
            PlayMove(p => Is(p, goal) || goal == ElementType.GumBottom && Is(p, ElementType.GumTop) ? 1 : 0);
            Wait(4f);
        }
        Assert.DoesNotContain(start, Screen());
        // "ProgressCount: 3/4" splits into "ProgressCount:", "3" and "4", so index 1 is the
        // progress number shown on screen.
        Assert.Equal(GameRules.I.VictoryCondition.GetProgress().ToString(), Progress().Split(' ', '/')[1]);
    }

    [Fact]
    public void EachBrickKindTakesTheHitsThatReachIt()
    {
        PlayLevel(31);
        var pos = new GamePosition(1, 4);
        // kind, layers, a hit that reaches it, a hit that does not
        var kinds = new[]
        {
            Tuple.Create(ElementType.CupcakeBrick, 2, HitType.TouchNeighbour, HitType.SingleCandyHit),
            Tuple.Create(ElementType.CageBrick, 1, HitType.SingleCandyHit, HitType.TouchNeighbour),
            Tuple.Create(ElementType.BrownChocolateBrick, 1, HitType.TouchNeighbour, HitType.SingleCandyHit),
            Tuple.Create(ElementType.WChocolateBrick, 2, HitType.SingleCandyHitSpecial, HitType.SecondHit),
            Tuple.Create(ElementType.FrozenBrick, 2, HitType.SingleCandyHit, HitType.TouchNeighbour),
            Tuple.Create(ElementType.HoneyBrick, 3, HitType.TouchNeighbour, HitType.SimpleRemove),
            Tuple.Create(ElementType.HoneyBearBrick, 2, HitType.TouchNeighbour, HitType.SingleCandyHit),
            Tuple.Create(ElementType.IceCube, 3, HitType.Fish, HitType.SingleCandyHit),
            Tuple.Create(ElementType.GumBottom, 1, HitType.SingleCandyHit, HitType.TouchNeighbour),
            Tuple.Create(ElementType.GumTop, 1, HitType.TouchNeighbour, HitType.SimpleRemove),
        };
        foreach (var kind in kinds)
        {
            // The counters are reset for each kind, so the final assertions see only that kind's
            // own effect.
            TurnEvents.ChocolateLeft = TurnEvents.GumLeft = TurnEvents.HoneyBearsCollected = 0;
            Brick brick = Bricks.CreateBrick(kind.Item1, kind.Item2);
            Bricks.SetElement(pos, brick);
            // A regular brick follows the tested one, so "gone" can be checked as the cell turning
            // RegularBrick.
            brick.Follower = Bricks.CreateBrick(ElementType.RegularBrick);
            // The hit that should not reach the brick comes first and must leave the same brick
            // object in place.
            Bricks.ApplyHit(new Hit(kind.Item4, new Match(), pos, 0f));
            Assert.Same(brick, Bricks.GetBrick(pos));
            var match = new Match();
            Bricks.ApplyHit(new Hit(kind.Item3, match, pos, 0f));
            if (kind.Item3 == HitType.TouchNeighbour)
            {
                // The same Match object is applied twice, so it still removes only one layer. For
                // HoneyBrick, with three layers, this makes one effective hit, and the loop below
                // adds two more with new matches.
                Bricks.ApplyHit(new Hit(kind.Item3, match, pos, 0f)); // one match touches a brick once
            }
            for (int layer = 2; layer <= kind.Item2; layer++)
            {
                Assert.Same(brick, Bricks.GetBrick(pos));
                Bricks.ApplyHit(new Hit(kind.Item3, new Match(), pos, 0f));
            }
            Assert.True(Is(pos, ElementType.RegularBrick), kind.Item1 + " is not gone");
            // The counters start at 0 after the reset, so a chocolate brick removed shows up as -1
            // and a honey bear as 1.
            Assert.Equal(kind.Item1 == ElementType.BrownChocolateBrick || kind.Item1 == ElementType.WChocolateBrick ? -1 : 0, TurnEvents.ChocolateLeft);
            Assert.Equal(kind.Item1 == ElementType.GumBottom ? -1 : 0, TurnEvents.GumLeft);
            Assert.Equal(kind.Item1 == ElementType.HoneyBearBrick ? 1 : 0, TurnEvents.HoneyBearsCollected);
        }
        foreach (ElementType hole in new[] { ElementType.HoleBrick, ElementType.BlockHoleBrick })
        {
            Bricks.SetElement(pos, Bricks.CreateBrick(hole));
            Assert.False(Bricks.CanBrickReceiveHits(pos));
        }
    }

    [Fact]
    public void ChocolateSpreadsInATurnWhenNoneWasEaten()
    {
        PlayLevel(31);
        Func<int> count = () => GameField.I.VisiblePositions.Count(p => Is(p, ElementType.BrownChocolateBrick));
        int before = count();
        // the move farthest from the chocolate
        PlayMove(p => GamePosition.Direct4.Any(d => Is(p + d, ElementType.BrownChocolateBrick) || Is(p + d + d, ElementType.BrownChocolateBrick)) ? -1 : 0);
        Assert.Equal(before + 1, count());
        // ChocolateLeft is checked against the spread total, before + 1.
        Assert.Equal(before + 1, TurnEvents.ChocolateLeft);
        Assert.Contains("ProgressCount: " + (before + 1), Screen());
    }

    [Fact]
    public void APartsGoalMetMovesTheCameraToTheNextPart()
    {
        PlayLevel(12);
        LevelPart first = GameRules.I.CurrentLevelPart;
        UnityEngine.Vector3 origin = GameField.I.BricksAndCandies.position;
        for (int i = 0; i < 15 && GameRules.I.CurrentLevelPart == first; i++)
        {
            // The top bear's position is read again before each move. The worth favours cells
            // above it in its column. A null position makes every cell worth 0.
            GamePosition bear = CameraManager.Instance.GetTopBearPos();
            PlayMove(p => bear != null && p.x == bear.x && p.y > bear.y ? 1 : 0);
        }
        Wait(2f);
        Assert.Same(GameRules.I.LevelSettings.LevelParts[1], GameRules.I.CurrentLevelPart);
        Assert.Equal(1, TurnEvents.BearsCollected);
        // After the switch, the field and the camera both end at height 7.
        Assert.True(GameField.I.CandyField.Height == 7 && CameraManager.MaxY == 7, Screen());
        Assert.True(GameField.I.BricksAndCandies.position.x > origin.x);
        Assert.Null(UnityEngine.GameObject.Find("PreviousLevelPart"));
        Assert.Equal(GameState.Player, GameController.I.GameState);
    }

    [Fact]
    public void ARegionsGoalMetMovesTheViewToTheNextRegion()
    {
        PlayLevel(76);
        var regions = GameRules.I.CurrentLevelPart.LevelRegions;
        // The first region's view spans rows 13 to 21.
        Assert.True(GameRules.I.CurrentLevelRegion == regions[0] && CameraManager.MinY == 13 && CameraManager.MaxY == 21);
        GamePosition honeyBear = GameField.I.VisiblePositions.First(p => Is(p, ElementType.HoneyBearBrick));
        while (Is(honeyBear, ElementType.HoneyBearBrick))
        {
            // The honey bear is struck directly with special hits until it is gone, without a
            // move.
            Bricks.ApplyHit(new Hit(HitType.SingleCandyHitSpecial, new Match(), honeyBear, 0f));
        }
        // With every score 0, the stable OrderByDescending keeps the game's first offered move.
        // That move ends a turn, after which the region change is checked.
        PlayMove(p => 0);
        Wait(3f);
        Assert.Equal(1, TurnEvents.HoneyBearsCollected);
        Assert.True(GameRules.I.CurrentLevelRegion == regions[1] && CameraManager.MinY == 9 && CameraManager.MaxY == 17, Screen());
        Assert.Equal(GameState.Player, GameController.I.GameState);
    }
}
