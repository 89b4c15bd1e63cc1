/// <summary>
/// Index into SoundManager.clips; click is clip 0.
/// </summary>
public enum MusicName
{
    click
}
