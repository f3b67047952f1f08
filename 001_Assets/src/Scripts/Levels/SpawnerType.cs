/// <summary>
/// Kind of a spawner: Bottles gets its own board icon, None the plain one.
/// </summary>
public enum SpawnerType
{
    None,
    Bottles
}
