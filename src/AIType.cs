/// <summary>
/// Two AI kinds, numbered in order: Vertical 0, Chanage 1.
/// </summary>
public enum AIType
{
    Vertical,
    Chanage
}
