using System;
using System.IO;
using System.Linq;
using UnityEngine;

// The scene, the prefs, the frames and the log are shared statics: no parallel runs.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    // The example's scene for a map, with fresh prefs.
    public static void Scene(int map, bool police = false)
    {
        // A new temp file per test keeps saved values apart, and setting FilePath drops those in
        // memory.
        PreviewLabs.PlayerPrefs.FilePath = Path.GetTempFileName();
        GameScene.Build(map, police);
    }

    // The game started again: the prefs are read back from their file.
    public static void Restart(int map)
    {
        // Setting the path to itself only clears memory, so the next read loads what was last
        // flushed; anything set after that is lost.
        PreviewLabs.PlayerPrefs.FilePath = PreviewLabs.PlayerPrefs.FilePath;
        GameScene.Build(map, false);
    }

    public static void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            // A frame is a thirtieth of a second, so Run(30) is one second before timeScale.
            World.Frame(1f / 30f);
        }
    }

    public static CarAI[] Traffic()
    {
        // Tests index this array, so its order is the pool's order.
        return PoolW.Instance.cars.Where(car => car.gameObject.activeSelf).ToArray();
    }

    public static string Log(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        // Only what is written while action runs is returned.
        Console.SetOut(log);
        action();
        Console.SetOut(console);
        return log.ToString();
    }
}
