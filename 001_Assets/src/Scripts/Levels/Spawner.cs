using UnityEngine;

/// <summary>
/// a cell of a level part that spawns candies of its own set (LevelPart.Spawners);
/// a typed one (Bottles) is shown on the board with an icon pointing in MvmntDir
/// </summary>
public class Spawner
{
    public GamePosition Position;
    public CandyInfo[] SpawnSet;
    public SpawnerType Type;
    public Dir MvmntDir;
    public int[] ChancesOfAppearing;
    public GameObject GameObject;

    /// <param name="fromMove">levels always pass 1 (nothing reads it)</param>
    /// <param name="toMove">levels always pass -1 (nothing reads it)</param>
    public Spawner(GamePosition position, CandyInfo[] spawnSet, SpawnerType type = SpawnerType.None,
        Dir mvmntDir = Dir.None, int fromMove = 1, int toMove = -1, int[] chancesOfAppearing = null)
    {
        this.Position = position;
        this.SpawnSet = spawnSet;
        this.Type = type;
        this.MvmntDir = mvmntDir;
        this.ChancesOfAppearing = chancesOfAppearing;
    }

    public string GetIconName()
    {
        switch (Type)
        {
            case SpawnerType.Bottles:
                return "spawner_bottles";
            default:
                return "spawner";
        }
    }
}
