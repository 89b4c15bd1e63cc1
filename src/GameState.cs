/// <summary>
/// Whether the game runs or is paused; GamePause sets RUNNING on resume.
/// </summary>
public enum GameState
{
    RUNNING,
    PAUSE
}
