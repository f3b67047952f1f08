/// <summary>
/// brick codes of the level matrices (see LevelSettings).
/// a code may stand for a stack of bricks: when the top one is destroyed the next one shows
/// (BricksField.PopulateGameTable). the single-layer codes that BricksField.GetBrickType casts
/// straight to ElementType have the numbers of their ElementType.
/// </summary>
public enum BT
{
    None = (int) ElementType.None,

    Reg = (int) ElementType.RegularBrick,
    Hb = (int) ElementType.HoleBrick,
    Bhb = (int) ElementType.BlockHoleBrick,
    Fro = (int) ElementType.FrozenBrick,
    Cho = (int) ElementType.BrownChocolateBrick,
    Cag = (int) ElementType.CageBrick,
    Cup = (int) ElementType.CupcakeBrick,
    NoS = (int) ElementType.NoSpawnBrick,
    BF = (int) ElementType.BlockFallBrick,

    Fro2 = 200,

    Cup2,
    Cup3,
    Cup4,
    Cup5,

    CFr,
    CFr2,
    CCh,
    CNoS,

    CuFr,
    CuFr2,
    Cu2Fr,
    Cu2Fr2,
    Cu3Fr,
    Cu3Fr2,
    Cu4Fr2,
    Cu5Fr,
    Cu5Fr2,
    CuNoS,

    Hon1,
    Hon2,
    Hon3,
    Hon4,
    Hon5,
    Hon6,

    Ho1Fr2,
    Ho2Fr2,
    Ho3Fr2,
    Ho4Fr2,
    Ho5Fr2,
    Ho6Fr2,
    Ho6NoS,

    HBe1,
    HBe2,
    HBe3,
    HBe4,
    HBe5,
    HBe6,

    Ice1,
    Ice2,
    Ice3,
    Ice4,
    Ice5,
    Ice6,

    WCh1,
    WCh2,
    WCC1,
    WCC2,

    GumB,
    GumT,
    Gum_bottom = GumB,
    Gum_top = GumT
}
