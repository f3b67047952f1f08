// The start: the scene wakes, the boot finishes, the start screen offers to go on, and the map opens.
using Xunit;

public class StartTests : SceneTest
{
    [Fact]
    public void TheStartScreenOpensTheMapAndALevelIsPlayed()
    {
        OpenMap();
        PlayLevel(1);
        string screen = Screen();
        Assert.True(screen.Contains("[PlayerForm]") && screen.Contains("MoveCounter: 16") && screen.Contains("ProgressCount: 0/8"), screen);
    }
}
