/// <summary>
/// kinds of candies and bricks. the bricks that BricksField.GetBrickType gets by a cast from BT
/// keep the numbers that BT gives them.
/// </summary>
public enum ElementType
{
    None = 0,
    Random = 1,

    // candies
    Regular = 2,
    RegularCandy = Regular,
    JellyBottle,
    JellyBottleX2,
    JellyBottleX3,
    JellyBear,
    Swirl,
    SuperMatch4H,
    SuperMatch4V,
    SuperMatch5,
    SuperDoubleMatch3,
    SuperColoredMatch5,
    SuperFish,
    SuperFish3Color,
    SuperFishMatch4,
    BlueFish,
    DominoFish,
    PropHorizontalFish,
    PropVerticalFish,
    PropSuperPrize,

    // bricks
    RegularBrick = 100,
    HoleBrick = 101,
    BlockHoleBrick = 102,
    FrozenBrick = 103,
    BrownChocolateBrick = 104,
    CageBrick = 105,
    CupcakeBrick = 106,
    NoSpawnBrick = 107,
    BlockFallBrick = 108,
    HoneyBrick,
    HoneyBearBrick,
    IceCube,
    WChocolateBrick,
    GumBottom,
    GumTop
}
