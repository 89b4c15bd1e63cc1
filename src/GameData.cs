/// <summary>
/// Per-map tables as parallel arrays of four entries each, so every column describes one map.
/// Column 3, for example, has scene 3, weather 0, road type 1, game type 0, pass time 120, cards 3
/// yellow, 2 green and 1 blue, distance 0, miss count 0, 10 traffic cars, 250 exp and award 1000.
/// upNeedExp holds ten rising thresholds from 1000 to 25000. The constants give the starting coins
/// and tickets and the level at which each mode and each scene lighting unlocks; all three scene 3
/// lightings share level 10.
/// </summary>
public class GameData
{
    public static int[] sceneID = { 0, 1, 2, 3 };
    public static int[] weather = { 0, 1, 2, 0 };
    public static int[] roadType = { 0, 1, 0, 1 };
    public static int[] gameType = { 1, 1, 2, 0 };
    public static int[] passTimes = { 60, 60, 90, 120 };
    public static int[] yellowCard = { 0, 0, 0, 3 };
    public static int[] greenCard = { 0, 0, 0, 2 };
    public static int[] blueCard = { 0, 0, 0, 1 };
    public static float[] distance = { 1000f, 1500f, 0f, 0f };
    public static int[] missNum = { 0, 0, 5, 0 };
    public static int[] aiNum = { 6, 8, 8, 10 };
    public static int[] exp = { 100, 150, 200, 250 };
    public static int[] award = { 500, 600, 800, 1000 };

    public static float[] upNeedExp = { 1000f, 2000f, 3500f, 5000f, 7000f, 9500f, 12500f, 16000f, 20000f, 25000f };

    public const int defaultCoins = 1000;
    public const int defaultTickets = 5;

    public const int endlessOneWayLockedLevel = 1;
    public const int endlessTwoWayLockedLevel = 2;
    public const int timeOneWayLockedLevel = 3;
    public const int timeTwoWayLockedLevel = 4;
    public const int freeOneWayLockedLevel = 5;
    public const int freeTwoWayLockedLevel = 6;

    public const int scene0dayLockedLevel = 1;
    public const int scene0duskLockedLevel = 2;
    public const int scene0nightLockedLevel = 3;
    public const int scene1dayLockedLevel = 4;
    public const int scene1duskLockedLevel = 5;
    public const int scene1nightLockedLevel = 6;
    public const int scene2dayLockedLevel = 7;
    public const int scene2duskLockedLevel = 8;
    public const int scene2nightLockedLevel = 9;
    public const int scene3dayLockedLevel = 10;
    public const int scene3duskLockedLevel = 10;
    public const int scene3nightLockedLevel = 10;
}
