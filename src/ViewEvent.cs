/// <summary>
/// Messages a view sends its presenter through SendEvent.
/// </summary>
public enum ViewEvent
{
    LoadScene,
    Resume,
    Sound,
    Mirrors,
    CameraChange,
    ControlChange,
    Game1,
    Rank,
    Level
}
