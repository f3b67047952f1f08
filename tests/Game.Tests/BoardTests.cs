// The board of level 1 (Pop the Bottles) played by swipes. Each test paints the board through the game's own
// GameField.ReplaceCandy with a pattern that holds no match and no move (four colours), puts the candies of the case
// in orange (or dark blue), and lets the player phase start again on that board.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.StandIn;
using Xunit;

public class BoardTests : SceneTest
{
    /// <summary>
    /// Colour index (x + 2y) mod 4: cell (1, 1) gets 3, Purple, and (2, 1) gets 0, Red. Along a row
    /// the colours cycle every four cells, and up a column they alternate between two colours.
    /// </summary>
    private static readonly CandyColor[] Pattern = { CandyColor.Red, CandyColor.Green, CandyColor.Blue, CandyColor.Purple };
    /// <summary>
    /// Orange is not in Pattern, so only the cells a test sets to orange can match.
    /// </summary>
    private const CandyColor O = CandyColor.Orange;
    public BoardTests()
    {
        OpenMap();
        PlayLevel(1);
    }

    private static GameField Field
    {
        get { return GameField.I; }
    }

    private static GamePosition P(int x, int y)
    {
        return new GamePosition(x, y);
    }

    private static Candy At(int x, int y)
    {
        return Field.GetCandy(P(x, y));
    }

    private static List<Candy> OnBoard()
    {
        // Cells without a candy give null and are left out.
        return Field.VisiblePositions.Select(Field.GetCandy).Where(c => c != null).ToList();
    }

    private static void Put(int x, int y, CandyColor color, ElementType type = ElementType.Regular)
    {
        Field.ReplaceCandy(P(x, y), new CandyInfo(type, color));
    }

    // every candy but the one kept becomes a regular candy of colour (x + 2y) mod 4: no line, square or move
    private static void Paint(GamePosition keep = null)
    {
        foreach (GamePosition pos in Field.VisiblePositions)
        {
            // Cells that hold no candy are left empty, so the board keeps its shape.
            if (Field.GetCandy(pos) != null && !pos.Equals(keep))
            {
                Put(pos.x, pos.y, Pattern[(pos.x + 2 * pos.y) % 4]);
            }
        }
    }

    // the player's turn starts again on the board as it is now (possible moves, hint)
    private static void Ready()
    {
        GameController.I.TryStartPlayerPhase();
        // The half second lets the phase start before its state is checked.
        Wait(0.5f);
        Assert.True(GameController.I.GameState == GameState.Player, Screen());
    }

    // a swipe, then the game runs until it is the player's turn again or the level is over
    private static string Play(int x, int y, string dir)
    {
        string board = Swipe(x, y, dir);
        // The 30 s cap makes a turn that never ends fail with the screen shown rather than hang.
        // The extra second lets the last animations finish before the board is read.
        Assert.True(Runtime.RunUntil(() => GameController.I.GameState == GameState.Player || TurnEvents.IsLevelFinished, 30f), Screen());
        Wait(1f);
        return board;
    }

    [Fact]
    public void AMatchOfThreeTakesAMoveAndPopsTheBottlesInIt()
    {
        Paint();
        // Swiping (3, 2) down brings it to (3, 1), which makes an orange row of three from x = 1
        // to 3.
        Put(1, 1, O, ElementType.JellyBottleX2);
        Put(2, 1, O, ElementType.JellyBottle);
        Put(3, 2, O);
        Ready();
        Candy twice = At(1, 1), once = At(2, 1), mover = At(3, 2);
        string before = Program.Board(Field);
        string board = Play(3, 2, "down");
        Assert.DoesNotContain(before, board);
        List<Candy> now = OnBoard();
        Assert.DoesNotContain(once, now);
        Assert.DoesNotContain(mover, now);
        Assert.Contains(twice, now);
        // The double bottle loses one level and stays on the board. Only the single bottle counts
        // as collected.
        Assert.Equal(ElementType.JellyBottle, twice.ElementType);
        Assert.Equal(1, TurnEvents.BottlesCollected);
        string screen = Screen();
        // Level 1 starts with 16 moves, so one match leaves 15.
        Assert.True(screen.Contains("MoveCounter: 15") && screen.Contains("ProgressCount: 1/8") && !screen.Contains("Score0"), screen);
        Assert.Contains("[Board]", screen);
        Assert.Contains(Program.Board(Field), board);
    }

    [Fact]
    public void AWrongSwapSwapsBackAndCostsNoMove()
    {
        Paint();
        // These three give the board one possible move ((6, 5) down), so the player phase can
        // start without a shuffle. They lie far from the swap that is tried.
        Put(4, 4, O);
        Put(5, 4, O);
        Put(6, 5, O);
        Ready();
        Candy a = At(1, 1), b = At(2, 1);
        Play(1, 1, "right");
        Assert.Same(a, At(1, 1));
        Assert.Same(b, At(2, 1));
        // The candy has to be back at its own cell, not just listed there.
        Assert.Equal(P(1, 1).ToVector3(-10), a.DCandy.transform.localPosition);
        Assert.Contains("MoveCounter: 16", Screen());
    }

    // each special candy: the shape that makes it (orange, the last candy swiped in), then the special set off
    [Theory]
    [InlineData("row of four", ElementType.SuperMatch4V)]
    [InlineData("column of four", ElementType.SuperMatch4H)]
    [InlineData("L of three and three", ElementType.SuperDoubleMatch3)]
    [InlineData("square", ElementType.SuperFish)]
    [InlineData("row of five", ElementType.SuperMatch5)]
    [InlineData("five crossed by three", ElementType.SuperColoredMatch5)]
    public void EachShapeMakesItsSpecialCandyAndItGoesOff(string shape, ElementType special)
    {
        Paint();
        switch (shape)
        {
            case "row of four":
                Make(3, 2, "down", P(1, 1), P(2, 1), P(4, 1));
                break;
            case "column of four":
                Make(2, 3, "left", P(1, 1), P(1, 2), P(1, 4));
                break;
            case "L of three and three":
                Make(4, 1, "left", P(1, 1), P(2, 1), P(3, 2), P(3, 3));
                break;
            case "square":
                Make(3, 2, "left", P(1, 1), P(2, 1), P(1, 2));
                break;
            case "row of five":
                Make(3, 2, "down", P(1, 1), P(2, 1), P(4, 1), P(5, 1));
                break;
            default:
                // Row y = 2 from x = 1 to 5 once (3, 1) moves up into it, crossed by the column
                // (3, 2) to (3, 4).
                Make(3, 1, "up", P(1, 2), P(2, 2), P(4, 2), P(5, 2), P(3, 3), P(3, 4));
                break;
        }
        List<Candy> made = OnBoard().Where(c => c.ElementType == special).ToList();
        Assert.True(made.Count == 1, shape + ":\n" + Program.Board(Field));
        Candy candy = made[0];
        GamePosition pos = new GamePosition(candy.Position);
        // The candy from a row of five has no colour; every other special keeps the orange it was
        // made from.
        Assert.Equal(special == ElementType.SuperMatch5 ? CandyColor.None : O, candy.Color);

        // set off: a colour bomb or colouring candy is swapped with a red neighbour, the others matched in a row
        Paint(pos);
        // The dark blue bottle matches nothing on the board; it is the only bottle the fish can
        // fly to.
        Put(5, 5, CandyColor.DarkBlue, ElementType.JellyBottle);
        // The steps are chosen so that the cells used stay inside 0 to 6. Example: a special at
        // (5, 1) gives dx = -1 (5 + 2 = 7) and dy = 1, so orange goes to (4, 1) and (3, 2).
        // Swiping (3, 2) down then lines up (3, 1), (4, 1) and (5, 1).
        int dx = pos.x + 2 <= 6 ? 1 : -1, dy = pos.y + 1 <= 6 ? 1 : -1;
        List<Candy> hit;
        if (special == ElementType.SuperMatch5 || special == ElementType.SuperColoredMatch5)
        {
            Put(pos.x + dx, pos.y, CandyColor.Red);
            hit = OnBoard().Where(c => c.Color == CandyColor.Red).ToList();
            Ready();
            Play(pos.x, pos.y, dx > 0 ? "right" : "left");
        }
        else
        {
            Put(pos.x + dx, pos.y, O);
            Put(pos.x + 2 * dx, pos.y + dy, O);
            // This candy leaves the line in the swap, so it is not expected to go.
            Candy swappedOut = At(pos.x + 2 * dx, pos.y);
            // The cells each special should clear: the whole column, the whole row, or the 3x3
            // block around it. For the fish, nothing is listed.
            hit = OnBoard().Where(c => c != swappedOut && (special == ElementType.SuperMatch4V ? c.Position.x == pos.x
                : special == ElementType.SuperMatch4H ? c.Position.y == pos.y
                : special == ElementType.SuperDoubleMatch3 && System.Math.Abs(c.Position.x - pos.x) <= 1 && System.Math.Abs(c.Position.y - pos.y) <= 1))
                .ToList();
            Ready();
            Play(pos.x + 2 * dx, pos.y + dy, dy > 0 ? "down" : "up");
        }
        List<Candy> now = OnBoard();
        Assert.DoesNotContain(candy, now);
        if (special == ElementType.SuperFish)
        {
            // the fish flies to the free bottle
            Assert.Equal(1, TurnEvents.BottlesCollected);
        }
        else if (special == ElementType.SuperColoredMatch5)
        {
            // the red candies took the colouring candy's colour
            Assert.DoesNotContain(hit, c => now.Contains(c) && c.Color == CandyColor.Red);
        }
        else
        {
            Assert.True(hit.Count >= 3 && !hit.Any(now.Contains), shape + " " + pos + " left: " + string.Join(",", hit.Where(now.Contains).Select(c => c.ToString())) + "\n" + Program.Board(Field));
        }
    }

    // orange candies on the cells given, one more on the cell swiped from; the swipe makes the shape
    private static void Make(int x, int y, string dir, params GamePosition[] cells)
    {
        foreach (GamePosition cell in cells)
        {
            Put(cell.x, cell.y, O);
        }
        Put(x, y, O);
        Ready();
        Play(x, y, dir);
    }

    [Fact]
    public void ABoardWithoutMovesIsShuffledWithoutSpendingAMove()
    {
        Paint();
        List<Candy> before = OnBoard();
        List<GamePosition> cells = before.Select(c => new GamePosition(c.Position)).ToList();
        // The painted board must start with no possible move, or no shuffle happens.
        Assert.Empty(Field.GetPossibleCombinations());
        GameController.I.TryStartPlayerPhase();
        Assert.True(Runtime.RunUntil(() => Screen().Contains("[ShufflingInfoForm]"), 10f), Screen());
        Assert.Contains("lblNoposibleMoves: No possible moves", Screen());
        Assert.True(Runtime.RunUntil(() => GameController.I.GameState == GameState.Player, 20f), Screen());
        Assert.DoesNotContain("[ShufflingInfoForm]", Screen());
        List<Candy> after = OnBoard();
        Assert.Equal(before.Count, after.Count);
        Assert.True(before.All(after.Contains));
        // Positions are compared with the cells recorded before, in the same order, so at least
        // one candy must have moved.
        Assert.Contains(before, c => !c.Position.Equals(cells[before.IndexOf(c)]));
        Assert.NotEmpty(Field.GetPossibleCombinations());
        Assert.Empty(MatchManager.GetCurrentMatches(Field.CandyField));
        Assert.Contains("MoveCounter: 16", Screen());
    }

    [Fact]
    public void AnIdlePlayerIsShownAMove()
    {
        Paint();
        Put(1, 1, O);
        Put(2, 1, O);
        Put(3, 2, O);
        Ready();
        // The cells of the one possible move: the row of three plus the cell swiped from.
        var cells = new[] { P(1, 1), P(2, 1), P(3, 1), P(3, 2) };
        // A candy drawn larger than 1.05 is taken to be jumping as the hint.
        System.Func<List<Candy>> jumping = () => OnBoard().Where(c => c.DCandy.transform.localScale.x > 1.05f).ToList();
        // No hint may show in the first 6 s, and one must show within the 3 s after that.
        Assert.False(Runtime.RunUntil(() => jumping().Count > 0, 6f));
        Assert.True(Runtime.RunUntil(() => jumping().Count > 0, 3f));
        Assert.True(jumping().All(c => cells.Contains(c.Position)), Program.Board(Field));
    }
}
