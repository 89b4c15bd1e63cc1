/// <summary>
/// Plain data holder for one level's index, name, lock flag, stars and best time.
/// </summary>
public class Level
{
    public float BestTime;
    public int Index;
    public bool Lock;
    public string Name;
    public int Star;
}
