/// <summary>
/// phase of the game loop; the first value is "stopped", so a wait loop that checks
/// GameState != default(GameState) ends when the game is stopped
/// </summary>
public enum GameState
{
    None = 0,
    Wait,
    Gui,
    Fall,
    CameraMovement,
    Player,
    Destroy,
    Pause,
    GameOver
}
