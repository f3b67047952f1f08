/*
 * Keeps the grid of bricks that lie under candies and works out where candies may fall.
 * InitFactory must run before CreateBrick or PopulateGameTable, because CreateBrick asks the
 * factory for each logic brick and pairs it with a display object taken from the pool or
 * instantiated from the prefab. PopulateGameTable turns a level's cell codes into chains of
 * layered bricks linked through Follower and Parent, then refreshes sprites, applies initial soda
 * and places spawner markers. ApplyHit removes the top layer of a cell once it can be destroyed.
 * GetNeighbor reads the current level part from GameRules.I to pick the cell a candy moves to
 * next.
 */
using System;
using System.Collections.Generic;

public class BricksField : CustomGameField
{
    protected UnityEngine.Transform BrickPrefab;
    protected UnityEngine.Transform Parent;
    protected UnityEngine.Transform BricksPool;
    /// <summary>
    /// Display objects that CreateBrick reuses, first in first out, before it instantiates a new
    /// copy of BrickPrefab.
    /// </summary>
    private Queue<UnityEngine.GameObject> _pool = new Queue<UnityEngine.GameObject>();

    public BricksField(UnityEngine.Transform parentObject, UnityEngine.Transform prefab,
        UnityEngine.Transform bricksPool)
    {
        BrickPrefab = prefab;
        Parent = parentObject;
        BricksPool = bricksPool;
    }

    public override void InitFactory(UnityEngine.Transform candiesHolder = null)
    {
        // Each registered instance carries its own ElementType: RegularBrick and HoleBrick receive
        // it through the constructor, and the other bricks set it themselves. CreateBrick later
        // asks this factory for bricks by type.
        Factory = new ElementFactory(candiesHolder);
        Factory.RegisterElement(new RegularBrick(ElementType.RegularBrick));
        Factory.RegisterElement(new HoleBrick(ElementType.HoleBrick));
        Factory.RegisterElement(new BlockHoleBrick());
        Factory.RegisterElement(new FrozenBrick());
        Factory.RegisterElement(new BrownChocolateBrick());
        Factory.RegisterElement(new CageBrick());
        Factory.RegisterElement(new CupcakeBrick());
        Factory.RegisterElement(new NoSpawnBrick());
        Factory.RegisterElement(new HoneyBrick());
        Factory.RegisterElement(new HoneyBearBrick());
        Factory.RegisterElement(new BlockFallBrick());
        Factory.RegisterElement(new WhiteChocolateBrick());
        Factory.RegisterElement(new GumBottom());
        Factory.RegisterElement(new GumTop());
        Factory.RegisterElement(new IceCubeBrick());
    }

    public Brick CreateBrick(ElementType type, int evolutionValue = 1)
    {
        // The cast requires the factory to return a LogicBrick for this type; any other element
        // makes it throw InvalidCastException.
        var logicBrick = (LogicBrick) Factory.Create(type);
        // When PopulateGameTable is the caller, this value comes from GetEvolutionLevel, for
        // example 3 for a Cup3 cell; other callers get 1 by default.
        logicBrick.EvolutionValue = evolutionValue;
        UnityEngine.GameObject instance;
        if (_pool.Count > 0)
        {
            instance = _pool.Dequeue();
        }
        else
        {
            instance = UnityEngine.Object.Instantiate(BrickPrefab.gameObject);
        }
        instance.transform.parent = Parent;
        var displayBrick = instance.GetComponent<DisplayBrick>();
        Brick brick = new Brick(displayBrick, logicBrick);
        // The sprite is refreshed at once so the display reflects the new logic brick and its
        // evolution value.
        brick.UpdateSprite();
        return brick;
    }

    /// <summary>
    /// Removes an Animator component from a display object if it has one. Unity's Destroy takes
    /// effect at the end of the frame, not immediately.
    /// </summary>
    private void PrepareForPool(UnityEngine.GameObject brick)
    {
        var brickScript = brick.GetComponent<UnityEngine.Animator>();
        if (brickScript)
        {
            UnityEngine.Object.Destroy(brickScript);
        }
    }

    /// <summary>
    /// Only a brick at the hit position that reports itself affected by the hit is changed. If the
    /// hit leaves it destroyable, the score is collected. Then, if a Follower layer exists, the top
    /// layer is destroyed and the follower takes its cell. A destroyable brick without a follower
    /// stays in the cell. A brick that survives only gets its sprite refreshed.
    /// </summary>
    public void ApplyHit(Hit hit)
    {
        var brick = GetBrick(hit.Position);
        if (brick != null && brick.IsAffectedByHit(hit))
        {
            brick.ApplyHit(hit);
            if (brick.CanBeDestroyed())
            {
                brick.CollectScore(hit);
                var next = brick.Follower;
                if (next != null)
                {
                    brick.DestroyElement();
                    SetElement(hit.Position, next);
                    next.UpdateSprite();
                    if (GameRules.I.LevelType == LevelType.FrozenBears)
                        GameRules.I.TryReleaseHiddenObjects();
                }
            }
            else
            {
                brick.UpdateSprite();               
            }
        }
    }

    /// <summary>
    /// An empty cell reports false for any flag.
    /// </summary>
    public bool CheckBrick(GamePosition pos, BrickFlag flag)
    {
        var brick = GetBrick(pos);
        return null != brick ? brick.CheckFlag(flag) : false;
    }

    /// <summary>
    /// An empty cell cannot hold a candy.
    /// </summary>
    public bool CanBrickContainCandy(GamePosition pos)
    {
        var brick = GetBrick(pos);
        return null != brick ? brick.CanContainCandy() : false;
    }

    /// <summary>
    /// An empty cell gives null, but a non-Brick element in the grid makes the cast throw.
    /// </summary>
    public Brick GetBrick(GamePosition pos)
    {
        return (Brick) GetElement(pos);
    }

    /// <summary>
    /// Walks from the current position one neighbour at a time through GetNeighbor. It returns the
    /// first cell whose brick either stops candy falling or can hold a candy. Hole bricks, empty
    /// cells and bricks that do neither are passed over, and leaving the grid range returns
    /// GamePosition.Empty. The loop ends only through one of these two returns.
    /// </summary>
    public GamePosition GetNextAvailablePosition(GamePosition currentPosition)
    {
        GamePosition nextPosition = new GamePosition(currentPosition);
        do
        {
            nextPosition = GetNeighbor(nextPosition);
            if (IsPosInRange(nextPosition) == false)
            {
                return GamePosition.Empty;
            }

            var brick = GetBrick(nextPosition);
            if (brick != null)
            {
                if (brick.ElementType == ElementType.HoleBrick)
                    continue;

                if (brick.CheckFlag(BrickFlag.StopCandyFalling) || brick.CanContainCandy())
                {
                    return nextPosition;
                }
            }
        } while (true);
    }

    /// <summary>
    /// Picks the cell a candy moves to from pos, and an empty cell gives GamePosition.Empty. When
    /// the level part defines a neighbour matrix, a brick in soda reads it backwards, taking the
    /// key that maps to pos. Other bricks, or any brick when useBaseMoveDirection is set, read it
    /// forwards unless BlockNeighborMatrix is set. If no mapping applies, the neighbour lies
    /// opposite the brick's move direction: the fixed MoveDirection with useBaseMoveDirection,
    /// otherwise CurrentMoveDirection.
    /// </summary>
    public GamePosition GetNeighbor(GamePosition pos, bool useBaseMoveDirection = false)
    {
        Brick brick = GetBrick(pos);
        if (brick == null)
        {
            return GamePosition.Empty;
        }

        if (GameRules.I.CurrentLevelPart.NeighborMatrix != null
            && GameRules.I.CurrentLevelPart.NeighborMatrixDict != null)
        {
            if (brick.InSoda && !useBaseMoveDirection)
            {
                if (GameRules.I.CurrentLevelPart.NeighborMatrixDict.ContainsValue(pos))
                {
                    return GetKeyByValue(GameRules.I.CurrentLevelPart.NeighborMatrixDict, pos);
                } 
            }
            else
            {
                if (!GameRules.I.CurrentLevelPart.BlockNeighborMatrix &&
                    GameRules.I.CurrentLevelPart.NeighborMatrixDict.ContainsKey(pos))
                {
                    return GameRules.I.CurrentLevelPart.NeighborMatrixDict[pos];
                }
            }
        }
        return pos.GetNeighbor(useBaseMoveDirection ? brick.MoveDirection * -1 : brick.CurrentMoveDirection * -1);
    }

    /// <summary>
    /// Scans the entries in dictionary enumeration order and returns the first key whose value
    /// equals the given position, or null when none matches.
    /// </summary>
    private GamePosition GetKeyByValue(Dictionary<GamePosition, GamePosition> neighborMatrixDict, GamePosition value)
    {
        foreach (KeyValuePair<GamePosition, GamePosition> keyValuePair in neighborMatrixDict)
        {
            if (keyValuePair.Value.Equals(value))
            {
                return keyValuePair.Key;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds a position by comparing keys with Equals in a linear scan instead of using the
    /// indexer, and returns Dir.None when no key matches.
    /// </summary>
    private Dir GetDir(Dictionary<GamePosition, Dir> sodaDirections, GamePosition position)
    {
        foreach (GamePosition gamePosition in sodaDirections.Keys)
        {
            if (gamePosition.Equals(position))
            {
                return sodaDirections[gamePosition];
            }
        }

        return Dir.None;
    }

    /// <summary>
    /// Builds the field from level data in three steps: a border of hole bricks, then the layered
    /// bricks of each playable cell, then sprites, soda and spawners.
    /// </summary>
    public void PopulateGameTable(BT[,] bricksMatrix, Dir[,] directionMatrix,
        Dictionary<GamePosition, Dir> sodaDirections)
    {
        // The loops cover a frame one cell wider on every side, and only frame cells get a hole
        // brick, with its collider turned off. For Width 9 and Height 9 that is 11 x 11 minus the
        // 81 inner cells, so 40 border bricks.
        for (int x = 0; x <= Width + 1; x++)
        {
            for (int y = 0; y <= Height + 1; y++)
            {
                if (x == 0 || x == Width + 1 || y == 0 || y == Height + 1)
                {
                    var brick = CreateBrick(ElementType.HoleBrick);
                    brick.DBrick.GetComponent<UnityEngine.BoxCollider2D>().enabled = false;
                    brick.Position = new GamePosition(x, y);
                }
            }
        }

        // Playable cells run from 1 to Width and from 1 to Height, shifted by one for the border.
        for (int y = 0; y < Height; y++)
        {
            for (int x = 0; x < Width; ++x)
            {
                var pos = new GamePosition(x + 1, y + 1);
                var matrixWidth = bricksMatrix.GetLength(0);
                // The first matrix dimension holds rows and is read in reverse, so the last matrix
                // row becomes game row 1. With 9 rows, y = 0 reads row 8 and y = 8 reads row 0.
                BT bt = bricksMatrix[matrixWidth - 1 - y, x];
                // Without a direction matrix every cell moves D, and without soda data the soda
                // direction stays Dir.None.
                Dir moveDirection = Dir.D;
                if (directionMatrix != null)
                {
                    moveDirection = directionMatrix[matrixWidth - 1 - y, x];
                }
                Dir moveDir = Dir.None;
                if (sodaDirections != null)
                {
                    moveDir = GetDir(sodaDirections, pos);
                }
                Brick newBrick = null;
                BT nextBt = bt;
                // Each pass creates one layer of the cell from nextBt, and the switch below names
                // the layer underneath it. The chain ends when the switch yields BT.None. Trace
                // for CFr: a cage brick, then Fro, then Reg, whose default case gives None, so the
                // cell gets three layers.
                while (nextBt != BT.None)
                {
                    bt = nextBt;
                    var type = GetBrickType(bt);
                    var evolutionValue = GetEvolutionLevel(bt);
                    var brick = CreateBrick(type, evolutionValue);
                    brick.BT = bt;
                    brick.MoveDirection = GamePosition.GetDirection(moveDirection);
                    brick.SodaMoveDirection = GamePosition.GetDirection(moveDir);
                    // IsSpawnBrick depends only on pos, so every layer of a spawn cell gets
                    // CanSpawn as it is created.
                    if (IsSpawnBrick(bt, pos))
                    {
                        MakeSpawnBrick(brick);
                    }
                    if (BlocksSpawn(bt))
                    {
                        brick.SetFlag(BrickFlag.BlocksSpawn);
                    }
                    // Checkerboard parity on the loop indices: (1,0) and (0,1) are even, while
                    // (0,0) and (1,1) are not.
                    brick.Even = (x + y) % 2 == 1;
                    // Only the top layer is placed in the grid. Deeper layers hang off it as
                    // Followers, each with a Parent link back, and ApplyHit later moves them into
                    // the cell.
                    if (newBrick == null)
                    {
                        SetElement(pos, brick);
                    }
                    else
                    {
                        newBrick.Follower = brick;
                        brick.Parent = newBrick;
                    }
                    newBrick = brick;
                    switch (bt)
                    {
                        case BT.Fro:
                        case BT.Cho:
                        case BT.Cag:
                        case BT.Cup:
                        case BT.Fro2:
                        case BT.Cup2:
                        case BT.Cup3:
                        case BT.Cup4:
                        case BT.Cup5:
                        case BT.WCh1:
                        case BT.WCh2:
                        case BT.GumB:
                        case BT.Hon1:
                        case BT.Hon2:
                        case BT.Hon3:
                        case BT.Hon4:
                        case BT.Hon5:
                        case BT.Hon6:
                        case BT.HBe1:
                        case BT.HBe2:
                        case BT.HBe3:
                        case BT.HBe4:
                        case BT.HBe5:
                        case BT.HBe6:
                        case BT.Ice1:
                        case BT.Ice2:
                        case BT.Ice3:
                        case BT.Ice4:
                        case BT.Ice5:
                        case BT.Ice6:
                            nextBt = BT.Reg;
                            break;
                        case BT.CFr:
                        case BT.CuFr:
                        case BT.Cu2Fr:
                        case BT.Cu5Fr:
                        case BT.Cu3Fr:
                            nextBt = BT.Fro;
                            break;
                        case BT.Cu2Fr2:
                        case BT.CFr2:
                        case BT.CuFr2:
                        case BT.Cu3Fr2:
                        case BT.Cu4Fr2:
                        case BT.Cu5Fr2:
                        case BT.Ho1Fr2:
                        case BT.Ho2Fr2:
                        case BT.Ho3Fr2:
                        case BT.Ho4Fr2:
                        case BT.Ho5Fr2:
                        case BT.Ho6Fr2:
                            nextBt = BT.Fro2;
                            break;
                        case BT.CuNoS:
                        case BT.CNoS:
                        case BT.Ho6NoS:
                            nextBt = BT.NoS;
                            break;
                        case BT.CCh:
                            nextBt = BT.Cho;
                            break;
                        case BT.WCC1:
                        	nextBt = BT.WCh1;
                        	break;
                        case BT.WCC2:
                        	nextBt = BT.WCh2;
                        	break;
                        case BT.GumT:
                        	nextBt = BT.GumB;
                        	break;
                        default:
                            nextBt = BT.None;
                            break;
                    }
                }
            }
        }
        // Sprites are refreshed only after every chain exists; soda and spawners are then applied
        // from the current level part.
        UpdateAllBricks();
        if (GameRules.I.CurrentLevelPart.InitialSodaPositions != null)
        {
            SodaManager.I.SetInitialSoda(GameRules.I.CurrentLevelPart.InitialSodaPositions);
        }
        if (GameRules.I.CurrentLevelPart.Spawners.Count > 0)
        {
            TryAddSpawners();
        }
    }

    private void TryAddSpawners()
    {
        foreach (Spawner spawner in GameRules.I.CurrentLevelPart.Spawners)
        {
            // Spawners of type None get no marker object.
            if (spawner.Type != SpawnerType.None)
            {
                AddSpawner(spawner);
            }
        }
    }

    /// <summary>
    /// Creates a hidden sprite marker for a spawner and stores it on spawner.GameObject. A spawner
    /// whose position has no brick is skipped.
    /// </summary>
    private void AddSpawner(Spawner spawner)
    {
        var brick = GetBrick(spawner.Position);
        if (brick == null)
        {
            return;
        }

        var spawnerObject = new UnityEngine.GameObject("Spawner")
        {
            isStatic = true,
            layer = UnityEngine.LayerMask.NameToLayer("Spawners"),
        };
        spawnerObject.transform.parent = Parent;

        var pos = spawner.Position.ToVector3(-15);
        var renderer = spawnerObject.AddComponent<UnityEngine.SpriteRenderer>();
        renderer.sprite = ResourseManager.GetSprite(spawner.GetIconName());
    	float offset;
        // Every spawner type uses half a cell plus one as its offset; with a CellSize of 100 that
        // is 51.
        switch (spawner.Type)
        {
            case SpawnerType.Bottles:
            default:
        	    offset = Defines.CellSize * 0.5f + 1;
                break;
        }
        // The marker is shifted opposite to the movement direction and turned to match. D puts it
        // above the cell unrotated, U below turned 180 degrees, R to the left turned 90, and L to
        // the right turned -90. Any other direction leaves it at the cell position, unrotated.
        switch (spawner.MvmntDir)
        {
            case Dir.D:
                pos = new UnityEngine.Vector3(pos.x, pos.y + offset, pos.z);
                break;
            case Dir.U:
                pos = new UnityEngine.Vector3(pos.x, pos.y - offset, pos.z);
                spawnerObject.transform.Rotate(new UnityEngine.Vector3(0, 0, 180));
                break;
            case Dir.R:
                pos = new UnityEngine.Vector3(pos.x - offset, pos.y, pos.z);
                spawnerObject.transform.Rotate(new UnityEngine.Vector3(0, 0, 90));
                break;
            case Dir.L:
                pos = new UnityEngine.Vector3(pos.x + offset, pos.y, pos.z);
                spawnerObject.transform.Rotate(new UnityEngine.Vector3(0, 0, -90));
                break;
        }
        spawnerObject.transform.localPosition = pos;
        // The marker starts inactive and stays hidden until something activates
        // spawner.GameObject.
        spawnerObject.SetActive(false);
        spawner.GameObject = spawnerObject;
    }

    private bool IsSpawnBrick(BT bt, GamePosition pos)
    {
        // The cell code is ignored; only the level part's selective spawn set decides.
        return GameRules.I.CurrentLevelPart.HasSelectiveSpawnSet(pos);
    }

    private bool BlocksSpawn(BT bt)
    {
        // These codes give their layer BlocksSpawn. In a chain such as CuNoS, both the cupcake
        // layer and the NoS layer beneath it are flagged.
        switch (bt)
        {
            case BT.CuNoS:
            case BT.CNoS:
            case BT.NoS:
            case BT.Ho6NoS:
            case BT.BF:
                return true;
            default:
                return false;
        }
    }

    private int GetEvolutionLevel(BT bt)
    {
        // Reads the level number a code carries, for example 3 for Cu3Fr2, whose next layer Fro2
        // then gets 2. Codes without a number give 1.
        switch (bt)
        {
            case BT.Fro:
            case BT.Cup:
            case BT.CuFr:
            case BT.CuFr2:
            case BT.CuNoS:
            case BT.Ho1Fr2:
            case BT.WCh1:
            case BT.GumB:
            case BT.Hon1:
            case BT.HBe1:
            case BT.Ice1:
            case BT.BF:
                return 1;
            case BT.Fro2:
            case BT.Cup2:
            case BT.Cu2Fr:
            case BT.Cu2Fr2:
            case BT.Ho2Fr2:
            case BT.WCh2:
            case BT.Hon2:
            case BT.HBe2:
            case BT.Ice2:
                return 2;
            case BT.Cup3:
            case BT.Cu3Fr2:
            case BT.Cu3Fr:
            case BT.Ho3Fr2:
            case BT.Hon3:
            case BT.HBe3:
            case BT.Ice3:
                return 3;
            case BT.Cup4:
            case BT.Cu4Fr2:
            case BT.Ho4Fr2:
            case BT.Hon4:
            case BT.HBe4:
            case BT.Ice4:
                return 4;
            case BT.Cup5:
            case BT.Cu5Fr2:
            case BT.Cu5Fr:
            case BT.Ho5Fr2:
            case BT.Hon5:
            case BT.HBe5:
            case BT.Ice5:
                return 5;
            case BT.Ho6Fr2:
            case BT.Ho6NoS:
            case BT.Hon6:
            case BT.HBe6:
            case BT.Ice6:
                return 6;
            default:
                return 1;
        }
    }

    public ElementType GetBrickType(BT bt)
    {
        // Codes that stand for a brick plus lower layers map to the type of their top layer, so
        // Cu3Fr2 gives CupcakeBrick. Unlisted codes are cast numerically, so their BT values must
        // equal the ElementType values they denote.
        switch (bt)
        {
            case BT.Cup2:
            case BT.CuFr:
            case BT.Cu2Fr:
            case BT.Cu2Fr2:
            case BT.Cup3:
            case BT.CuFr2:
            case BT.Cup4:
            case BT.Cup5:
            case BT.Cu3Fr2:
            case BT.Cu4Fr2:
            case BT.Cu5Fr2:
            case BT.Cu5Fr:
            case BT.Cu3Fr:
            case BT.CuNoS:
                return ElementType.CupcakeBrick;
            case BT.CFr:
            case BT.CFr2:
            case BT.CCh:
            case BT.CNoS:
            case BT.WCC1:
            case BT.WCC2:
                return ElementType.CageBrick;
            case BT.Fro2:
                return ElementType.FrozenBrick;
            case BT.Ho1Fr2:
            case BT.Ho2Fr2:
            case BT.Ho3Fr2:
            case BT.Ho4Fr2:
            case BT.Ho5Fr2:
            case BT.Ho6Fr2:
            case BT.Ho6NoS:
            case BT.Hon1:
            case BT.Hon2:
            case BT.Hon3:
            case BT.Hon4:
            case BT.Hon5:
            case BT.Hon6:
                return ElementType.HoneyBrick;
            case BT.HBe1:
            case BT.HBe2:
            case BT.HBe3:
            case BT.HBe4:
            case BT.HBe5:
            case BT.HBe6:
                return ElementType.HoneyBearBrick;
            case BT.Ice1:
            case BT.Ice2:
            case BT.Ice3:
            case BT.Ice4:
            case BT.Ice5:
            case BT.Ice6:
                return ElementType.IceCube;
            case BT.WCh1:
            case BT.WCh2:
                return ElementType.WChocolateBrick;
            case BT.GumB:
                return ElementType.GumBottom;
            case BT.GumT:
                return ElementType.GumTop;
            default:
            	return (ElementType) bt;
        }
    }

    /// <summary>
    /// Flags the brick and every follower below it; the brick passed in must not be null.
    /// </summary>
    private void MakeSpawnBrick(Brick brick)
    {
        do
        {
            brick.SetFlag(BrickFlag.CanSpawn);
            brick = brick.Follower;
        } while (brick != null);
    }

    /// <summary>
    /// Refreshes every Brick across both dimensions of Matrix, skipping other element kinds and
    /// empty cells.
    /// </summary>
    public void UpdateAllBricks()
    {
        GameElement element;
        var matrix = Matrix;
        var rows = matrix.GetLength(0);
        var columns = matrix.GetLength(1);
        for (var i = 0; i < rows; i++)
        {
            for (var j = 0; j < columns; j++)
            {
                element = matrix[i, j];
                var brick = element as Brick;
                if (brick != null)
                {
                    brick.UpdateSprite();
                }
            }
        }
    }

    /// <summary>
    /// Checks the brick at pos itself: true only when its logic brick is a HoleBrick, and false for
    /// an empty cell.
    /// </summary>
    public bool HasHoleNeighbour(GamePosition pos)
    {
        Brick brick = GetBrick(pos);
        return brick != null ? brick.LBrick is HoleBrick : false;
    }

    /// <summary>
    /// Reads the brick through GameField.I.BricksField rather than this instance. A cell cannot
    /// take hits if it is empty, a hole or block hole, or if its brick lets candy fall while the
    /// candy on it protects the brick. Otherwise it also needs a candy on it, a brick that cannot
    /// hold candy, or the CanReceiveHitsWithoutCandy flag. Example: a candy-free regular cell that
    /// can hold candy and lacks the flag gives false.
    /// </summary>
    public bool CanBrickReceiveHits(GamePosition pos)
    {
        var brick = GameField.I.BricksField.GetBrick(pos);
        if (brick == null)
        {
            return false;
        }

        var isHole = brick.ElementType == ElementType.HoleBrick
                     || brick.ElementType == ElementType.BlockHoleBrick;
        var candy = GameField.I.GetCandy(pos);
        var canContainCandy = brick.CanContainCandy();
        var hasCandy = candy != null;
        var canReceiveHitsWithoutCandy = brick.CheckFlag(BrickFlag.CanReceiveHitsWithoutCandy);
        var protectsBrick = hasCandy && candy.ProtectsBrick();
        var brickAllowsCandyFalling = brick.CheckFlag(BrickFlag.CanCandyFall);         
        return !(isHole || (brickAllowsCandyFalling && protectsBrick)) && (hasCandy || !canContainCandy || canReceiveHitsWithoutCandy);   
    }

    public void OnEndOfDestroyPhase()
    {
        // Only bricks at GameField.I.VisiblePositions are notified.
        foreach (GamePosition gamePosition in GameField.I.VisiblePositions)
        {
            Brick brick = GetBrick(gamePosition);
            if (brick != null)
            {
                brick.OnEndOfDestroyPhase();
            }
        }
    }

    /// <summary>
    /// Setting StopCandyFalling makes GetNextAvailablePosition stop at these cells; positions
    /// without a brick are skipped.
    /// </summary>
    public void BlockPositions(List<GamePosition> positions)
    {
        foreach (var position in positions)
        {
            var b = GetBrick(position);
            if (b == null)
            {
                continue;
            }
            b.SetFlag(BrickFlag.StopCandyFalling);
        }
    }

    /// <summary>
    /// Clears the flag that BlockPositions sets; positions without a brick are skipped.
    /// </summary>
    public void UnblockPositions(List<GamePosition> positions)
    {
        foreach (var position in positions)
        {
            var b = GetBrick(position);
            if (b == null)
            {
                continue;
            }
            b.SetFlag(BrickFlag.StopCandyFalling, false);
        }
    }
}
