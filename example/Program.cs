/*
 * Top-level statements parse the arguments, build the scene once, then read commands until
 * standard input ends. Each command sets the pedal, steps World at 30 frames a second, or sends a
 * ViewEvent through the pause or settings view as its button would, then prints what the views,
 * managers and saved settings now show. The active scene's handle is remembered after each build,
 * and any change to it means a handler loaded a scene, so Load builds again. Load, Shown and
 * Report are local functions sharing mapId, police and scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// The start: builds the game scene for MAP_ID (police adds the chase), then turns each typed command
// into the tap that Unity would deliver and prints what changed. A scene load asked for builds the scene anew.
int mapId = args.Length > 0 ? int.Parse(args[0]) : 0;
// Police only when the second argument is exactly "police", as in "2 police".
bool police = args.Length > 1 && args[1] == "police";
int scene = Load();
Console.WriteLine("commands: drive KMH, run FRAMES, pause, resume, sound, mirrors, camera N, control N, restart, menu, game1, rank, level, settings, set sound|mirrors|camera N|control N, tip TEXT");
// Restart and menu both send LoadScene; the argument passed with the event tells them apart.
Dictionary<string, ViewEvent> buttons = new Dictionary<string, ViewEvent>
{
    ["resume"] = ViewEvent.Resume, ["sound"] = ViewEvent.Sound, ["mirrors"] = ViewEvent.Mirrors,
    ["camera"] = ViewEvent.CameraChange, ["control"] = ViewEvent.ControlChange, ["restart"] = ViewEvent.LoadScene,
    ["menu"] = ViewEvent.LoadScene, ["game1"] = ViewEvent.Game1, ["rank"] = ViewEvent.Rank, ["level"] = ViewEvent.Level
};
string line;
while ((line = Console.ReadLine()) != null)
{
    // The line is split on single spaces, so an empty line gives an empty first word and ends as
    // an unknown command. rest keeps everything after the first word, spaces included, for tip
    // text.
    string[] words = line.Trim().Split(' ');
    string rest = line.Trim().Substring(words[0].Length).Trim();
    // Fetched again for each command, because a rebuild makes new views.
    PauseView pause = PauseViewPresenter.Instance.ViewComponent;
    SetView set = SetViewPresenter.Instance.ViewComponent;
    if (words[0] == "drive")
    {
        // float.Parse throws on text that is not a number, and nothing here catches it.
        GameMgr.Instance.lineCarControl.CurrentSpeed = float.Parse(rest);
        Console.WriteLine("pedal at " + rest + " km/h");
    }
    else if (words[0] == "run")
    {
        // Each frame is 1/30 s, so "run 90" covers 3 seconds before Time.timeScale.
        for (int i = int.Parse(rest); i > 0; i--)
        {
            World.Frame(1f / 30f);
            // Checked after every frame, so the frames after a scene load run on the rebuilt
            // scene.
            if (SceneManager.GetActiveScene().handle != scene)
            {
                scene = Load();
            }
        }
        Report();
    }
    else if (words[0] == "tip")
    {
        TipViewPresenter.Instance.UpdateTipMessage(rest);
        Console.WriteLine("tip \"" + TipViewPresenter.Instance.ViewComponent.tipText.text + "\" shown at scale " + TipViewPresenter.Instance.ViewComponent.ui.localScale.x + "; it pops in over the next frames");
    }
    else if (words[0] == "settings" || (words[0] == "set" && words.Length > 1 && buttons.ContainsKey(words[1])))
    {
        if (words[0] == "settings")
        {
            SetViewPresenter.Instance.ShowSeting();
        }
        else
        {
            // The number is passed only when a third word exists, so "set camera 2" sends
            // CameraChange with 2 and "set sound" sends null.
            set.SendEvent(buttons[words[1]], words.Length > 2 ? int.Parse(words[2]) : null);
        }
        Console.WriteLine("settings window " + Shown(set.setWindow) + ": sound " + set.soundText.text + ", mirrors " + set.mirrorsText.text
            + ", camera " + set.dropCamera.value + ", control " + set.dropControl.value + "; saved: mute " + SetManager.Instance.SoundMute + ", mirrors " + SetManager.Instance.UseMirrors
            + ", camera " + SetManager.Instance.CameraType + ", control " + SetManager.Instance.ControlType + "; music " + (SoundManager.Instance.bgm.isPlaying ? "playing" : "stopped"));
    }
    else if (words[0] == "pause" || buttons.ContainsKey(words[0]))
    {
        if (words[0] == "pause")
        {
            PauseViewPresenter.Instance.ShowPanel();
        }
        else
        {
            // Restart passes 1 and menu passes 0 with the same LoadScene event; any other button
            // passes its optional number.
            pause.SendEvent(buttons[words[0]], words[0] == "restart" ? 1 : words[0] == "menu" ? 0 : words.Length > 1 ? int.Parse(words[1]) : null);
        }
        Console.WriteLine("game " + GameMgr.Instance.GameState + "; pause menu " + Shown(pause.gameObject) + ": sound " + pause.soundText.text + ", mirrors " + pause.mirrorsText.text
            + ", camera " + pause.dropCamera.value + ", control " + pause.dropControl.value + ", loading screen " + Shown(pause.load.gameObject)
            + "; game camera on place " + GameMgr.Instance.currentCameraParentIndex + ", mirrors " + Shown(SetManager.Instance.mirrors)
            + ", controls " + string.Join(",", InputSystem.inputSystem.controllers.Where(c => c.activeSelf).Select(c => c.name)));
    }
    else
    {
        Console.WriteLine("unknown command: " + line);
    }
    // Each load gives a new handle, so a difference here means a command loaded a scene.
    if (SceneManager.GetActiveScene().handle != scene)
    {
        scene = Load();
    }
}

// The game scene, started anew (from the menu, scene 0, too: the menu is not part of this example).
int Load()
{
    // A scene loaded by build index has no name here, so after the menu or restart "Game" is
    // loaded again, and the handle returned is the one after that load.
    if (SceneManager.GetActiveScene().name != "Game")
    {
        SceneManager.LoadScene("Game");
    }
    // Build runs after LoadScene, since Build resets World and starts the new scene's objects.
    GameScene.Build(mapId, police);
    Console.WriteLine("map " + mapId + " built: " + MapManager.Instance.currentMap.gameWay + "-way road, " + MapManager.Instance.currentMap.aiNum + " traffic cars" + (police ? ", police chase" : ""));
    return SceneManager.GetActiveScene().handle;
}

string Shown(GameObject gameObject)
{
    return gameObject.activeSelf ? "shown" : "hidden";
}

void Report()
{
    LineCarControl car = GameMgr.Instance.lineCarControl;
    Console.WriteLine("player z " + car.transform.position.z.ToString("0.0") + ", " + car.CurrentSpeed + " km/h, engine pitch " + car.GetComponent<LineCarAudio>().source.pitch.ToString("0.000"));
    // Only cars the pool has active are listed.
    foreach (CarAI ai in PoolW.Instance.cars.Where(c => c.gameObject.activeSelf))
    {
        Console.WriteLine("  " + ai.gameObject.name + " lane " + ai.way + " x " + ai.transform.position.x.ToString("0.00") + " z " + ai.transform.position.z.ToString("0.0")
            + ", " + ai.speed.ToString("0.0") + " m/s " + (ai.transform.forward.z > 0 ? "ahead" : "oncoming"));
    }
    if (police)
    {
        Transform policeCar = GameMgr.Instance.policeCar.transform;
        // roadId shown as a Way name, so 2 prints as Three.
        Console.WriteLine("  police z " + policeCar.position.z.ToString("0.0") + " x " + policeCar.position.x.ToString("0.00") + ", lane " + (Way)GameMgr.Instance.policeCar.roadId);
    }
    Quaternion turn = GameScene.turntable.transform.rotation;
    Console.WriteLine("add time " + GameMgr.Instance.addTime + ", info bar " + (GameInfoViewPresenter.Instance.ViewComponent.bg.color.Equals(Color.green) ? "green" : "white")
        + "; turntable at " + ((2 * Math.Atan2(turn.y, turn.w) * 180 / Math.PI + 360) % 360).ToString("0") + " degrees");
}
