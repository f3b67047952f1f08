/// <summary>
/// what a brick layer allows or does (bits of LogicBrick.Flags; a regular cell is 2319 =
/// CanContainCandy | CanCandyFall | CanCandyBeSwitched | CanCandyMatch | CanCandyBeHit | CanCandyBeShuffled).
/// a brick without CanCandyBeHit covers its candy: a hit on the cell takes a layer off the brick, not the candy.
/// </summary>
[System.Flags]
public enum BrickFlag
{
    None = 0,
    CanContainCandy = 1,
    CanCandyFall = 2,
    CanCandyBeSwitched = 4,
    CanCandyMatch = 8,
    ReactsToTouchNeighbour = 16,
    StopCandyFalling = 32,
    BlocksSpawn = 64,
    CanSpawn = 128,
    CanCandyBeHit = 256,
    CanReceiveHitsWithoutCandy = 512,
    ReactsToCandyHit = 1024,
    CanCandyBeShuffled = 2048,
    ReactsToSpecialHit = 4096
}
