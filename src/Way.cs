/// <summary>
/// Lane numbers 0 to 3, in the order of RoadSetting.roadWay.
/// </summary>
public enum Way
{
    One,
    Two,
    Three,
    Foure
}
