/*
 * Holds the layout of one part of a level: brick, candy, direction and neighbor matrices sized
 * Height by Width, plus soda setup, spawn restrictions, regions and spawners. Matrices are written
 * top row first, so readers flip the row index to work bottom-up, as FillNeighborMatrixDict does.
 * Per-position spawn queries first look for a spawner at that cell and otherwise fall back to the
 * level settings held by GameRules.I. AreMatricesDimensionsCorrect checks the matrices against
 * Width and Height.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LevelPart
{
    public GameCondition PartVCondition;
    public InitialSodaPositions InitialSodaPositions;

    public List<GamePosition> BearTargetCells;

    public BT[,] BrickMatrix;
    public Dir[,] DirectionMatrix;
    public Dictionary<GamePosition, Dir> SodaDirections;
    public CandyInfo[,] CandyMatrix;
    public GamePosition[,] NeighborMatrix;
    public bool BlockNeighborMatrix;
    public GamePosition[] SodaMovePositions;

    public int Width;
    public int Height;
    public int SodaEndX = -1;

    public Vector3 InitialPos;

    public Dictionary<CandyInfo, int> SpawnRestrictions =
        new Dictionary<CandyInfo, int>();

    public Dictionary<CandyInfo, int> SodaSpawnRestrictions =
        new Dictionary<CandyInfo, int>();

    public List<LevelRegion> LevelRegions = new List<LevelRegion>();
    public List<LevelRegion> ViewLevelRegions = new List<LevelRegion>();

    public List<Spawner> Spawners = new List<Spawner>();

    private Dictionary<GamePosition, GamePosition> _neighborMatrixDict;

    /// <summary>
    /// Built on first read and then cached. Later changes to NeighborMatrix are not reflected, and
    /// a null NeighborMatrix yields an empty dictionary.
    /// </summary>
    public Dictionary<GamePosition, GamePosition> NeighborMatrixDict
    {
        get
        {
            if (_neighborMatrixDict != null)
                return this._neighborMatrixDict;
            FillNeighborMatrixDict();
            return this._neighborMatrixDict;
        }
    }

    private void FillNeighborMatrixDict()
    {
        this._neighborMatrixDict = new Dictionary<GamePosition, GamePosition>();
        if (NeighborMatrix != null)
        {
            for (int row = 0; row < Height; row++)
            {
                for (int column = 0; column < Width; column++)
                {
                    // Rows are counted from the bottom: with 9 matrix rows, row 0 reads matrix row
                    // 8.
                    GamePosition gamePosition =
                        NeighborMatrix[NeighborMatrix.GetLength(0) - row - 1, column];
                    if (gamePosition != null)
                    {
                        GamePosition key = new GamePosition(column + 1, row + 1);
                        // Maps the position written in a cell to that cell's own 1-based position;
                        // the bottom-left cell is (1,1). If two cells hold equal positions, Add
                        // throws.
                        _neighborMatrixDict.Add(gamePosition, key);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Brick and candy matrices must be set, since GetLength on null throws, while direction and
    /// neighbor matrices are optional. Only the first mismatch is logged before returning false.
    /// </summary>
    public bool AreMatricesDimensionsCorrect()
    {
        int rowNumber = BrickMatrix.GetLength(0);
        int columnNumber = BrickMatrix.GetLength(1);
        if (rowNumber != Height || columnNumber != Width)
        {
            Debug.LogError("wrong matrix dimensions (BrickMatrix)");
            return false;    
        }

        rowNumber = CandyMatrix.GetLength(0);
        columnNumber = CandyMatrix.GetLength(1);
        if (rowNumber != Height || columnNumber != Width)
        {
            Debug.LogError("wrong matrix dimensions (CandyMatrix)");
            return false;
        }

        if (DirectionMatrix != null)
        {
            rowNumber = DirectionMatrix.GetLength(0);
            columnNumber = DirectionMatrix.GetLength(1);
            if (rowNumber != Height || columnNumber != Width)
            {
                Debug.LogError("wrong matrix dimensions (DirectionMatrix)");
                return false;
            }
        }

        if (NeighborMatrix != null)
        {
            rowNumber = NeighborMatrix.GetLength(0);
            columnNumber = NeighborMatrix.GetLength(1);
            if (rowNumber != Height || columnNumber != Width)
            {
                Debug.LogError("wrong matrix dimensions (NeighborMatrix)");
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// An empty position skips the spawners. Otherwise the first spawner in list order whose
    /// Position equals the given one supplies the set. With no match, the soda set is used when
    /// inSoda is true and that set exists; otherwise the level's SpawnSet is used.
    /// </summary>
    public CandyInfo[] GetSpawnSet(GamePosition position, bool inSoda)
    {
        if (Spawners.Count > 0 && position.Equals(GamePosition.Empty) == false)
        {
            foreach (var spawner in Spawners)
            {
                if (spawner.Position.Equals(position))
                    return spawner.SpawnSet;
            }
        }

        if (inSoda && GameRules.I.LevelSettings.SodaSpawnSet != null)
            return GameRules.I.LevelSettings.SodaSpawnSet;
        
        return GameRules.I.LevelSettings.SpawnSet;
    }

    /// <summary>
    /// Uses the same spawner lookup as GetSpawnSet, but has no soda case and falls back to the
    /// level's chances.
    /// </summary>
    public int[] GetChancesOfAppearing(GamePosition position)
    {
        if (Spawners.Count > 0 && position.Equals(GamePosition.Empty) == false)
        {
            foreach (var spawner in Spawners)
            {
                if (spawner.Position.Equals(position))
                    return spawner.ChancesOfAppearing;
            }
        }

        return GameRules.I.LevelSettings.ChancesOfAppearing;
    }

    /// <summary>
    /// Returns true exactly when GetSpawnSet and GetChancesOfAppearing would take their result from
    /// a spawner.
    /// </summary>
    public bool HasSelectiveSpawnSet(GamePosition position)
    {
        if (Spawners.Count > 0 && position.Equals(GamePosition.Empty) == false)
        {
            foreach (var spawner in Spawners)
            {
                if (spawner.Position.Equals(position))
                    return true;
            }
        }

        return false;
    }
}
