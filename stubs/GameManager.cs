// Stand-in for GameManager, the bridge to the phone's platform services (store page, Play Games
// leaderboards and achievements, the platform's pause and exit hooks): each call is logged with its arguments.
using UnityEngine;

public class GameManager
{
    public static void ExitMenu()
    {
        Debug.Log("GameManager.ExitMenu()");
    }

    public static void GamePause()
    {
        Debug.Log("GameManager.GamePause()");
    }

    public static void OpenDownload(string package)
    {
        Debug.Log("GameManager.OpenDownload(" + package + ")");
    }

    public static void ShowLeaderboardsRequested(int level, int type)
    {
        Debug.Log("GameManager.ShowLeaderboardsRequested(" + level + ", " + type + ")");
    }

    public static void ShowAchievementsRequested(int level)
    {
        Debug.Log("GameManager.ShowAchievementsRequested(" + level + ")");
    }
}
