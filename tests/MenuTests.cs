/*
 * Drives the pause menu, settings, tip and scene loads through the views' SendEvent, checking both
 * what the views show and what the managers hold. Ad and platform calls are seen through Play.Log,
 * which captures console output while an action runs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests
{
    [Fact]
    public void PauseFreezesTheGameAndResumeSetsItGoing()
    {
        Play.Scene(0);
        Transform player = GameMgr.Instance.lineCarControl.transform;
        GameMgr.Instance.lineCarControl.CurrentSpeed = 100f;
        Play.Run(1);
        Transform car = Play.Traffic()[0].transform;
        PauseViewPresenter.Instance.ShowPanel();
        Assert.Equal(GameState.PAUSE, GameMgr.Instance.GameState);
        float playerZ = player.position.z;
        float carZ = car.position.z;
        // Ten paused frames must leave both z positions exactly unchanged; after Resume, ten more
        // must move both forward.
        Play.Run(10);
        Assert.Equal(playerZ, player.position.z);
        Assert.Equal(carZ, car.position.z);
        PauseViewPresenter.Instance.ViewComponent.SendEvent(ViewEvent.Resume, null);
        Play.Run(10);
        Assert.Equal(GameState.RUNNING, GameMgr.Instance.GameState);
        Assert.False(PauseViewPresenter.Instance.ViewComponent.gameObject.activeSelf);
        Assert.True(player.position.z > playerZ);
        Assert.True(car.position.z > carZ);
    }

    [Fact]
    public void PauseMenuSwitchesSoundMirrorsCameraAndControls()
    {
        Play.Scene(0);
        Play.Run(1);
        PauseView view = PauseViewPresenter.Instance.ViewComponent;
        PauseViewPresenter.Instance.ShowPanel();
        Assert.Equal("On", view.soundText.text);
        view.SendEvent(ViewEvent.Sound, null);
        Assert.Equal("Off", view.soundText.text);
        Assert.True(SetManager.Instance.SoundMute);
        view.SendEvent(ViewEvent.Mirrors, null);
        Assert.Equal("Off", view.mirrorsText.text);
        Assert.False(SetManager.Instance.mirrors.activeSelf);
        // The argument is an index: camera 2 reparents the game camera under cameraParents[2], and
        // control 2 turns on wheel control with only the third controller active.
        view.SendEvent(ViewEvent.CameraChange, 2);
        Assert.Same(GameMgr.Instance.cameraParents[2], GameMgr.Instance.gameCamera.parent);
        view.SendEvent(ViewEvent.ControlChange, 2);
        Assert.True(GameMgr.Instance.lineCarControl.wheelControl);
        Assert.Equal(new[] { false, false, true }, InputSystem.inputSystem.controllers.Select(control => control.activeSelf));
    }

    [Fact]
    public void RestartReloadsASecondLaterAndMenuAndPlatformButtonsReachThePlatform()
    {
        Play.Scene(0);
        PauseView view = PauseViewPresenter.Instance.ViewComponent;
        // Each load gets a new handle, so a changed handle shows a reload even of the same scene.
        int scene = SceneManager.GetActiveScene().handle;
        string log = Play.Log(() => view.SendEvent(ViewEvent.LoadScene, 1));
        Assert.True(view.load.gameObject.activeSelf);
        Assert.Contains("interstitial", log);
        // 25 frames are about 0.83 s and 35 about 1.17 s, so the reload lands between them, about
        // a second after the event.
        Play.Run(25);
        Assert.Equal(scene, SceneManager.GetActiveScene().handle);
        Play.Run(10);
        Assert.NotEqual(scene, SceneManager.GetActiveScene().handle);
        log = Play.Log(() =>
        {
            view.SendEvent(ViewEvent.Game1, null);
            view.SendEvent(ViewEvent.Rank, null);
            view.SendEvent(ViewEvent.Level, null);
            view.SendEvent(ViewEvent.LoadScene, 0);
        });
        Assert.Contains("OpenDownload(com.mobile.road.racing.vas)", log);
        Assert.Contains("ShowLeaderboardsRequested(1, 1)", log);
        Assert.Contains("ShowAchievementsRequested(1)", log);
        Assert.Contains("ExitMenu()", log);
        // A load by name also leaves buildIndex 0, so this check holds whether scene 0 was loaded
        // by index or by name.
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void SettingsShowSwitchAndTheNextGameStartsWithThem()
    {
        Play.Scene(0);
        SetView view = SetViewPresenter.Instance.ViewComponent;
        SetViewPresenter.Instance.ShowSeting();
        Assert.True(view.setWindow.activeSelf);
        Assert.Equal("On", view.mirrorsText.text);
        view.SendEvent(ViewEvent.Sound, null);
        // The settings window writes lower-case off, unlike the pause menu's Off.
        Assert.Equal("off", view.soundText.text);
        Assert.False(SoundManager.Instance.bgm.isPlaying);
        view.SendEvent(ViewEvent.Sound, null);
        Assert.True(SoundManager.Instance.bgm.isPlaying);
        // Three presses end muted: off stops the music, on starts it, then off again.
        view.SendEvent(ViewEvent.Sound, null);
        view.SendEvent(ViewEvent.Mirrors, null);
        view.SendEvent(ViewEvent.CameraChange, 3);
        view.SendEvent(ViewEvent.ControlChange, 1);
        Assert.Equal("off", view.mirrorsText.text);
        // No Flush precedes this restart either, so camera 3, controller 1, mirrors off and a
        // muted engine return only if they were already in the file.
        Play.Restart(0);
        Play.Run(1);
        Assert.Same(GameMgr.Instance.cameraParents[3], GameMgr.Instance.gameCamera.parent);
        Assert.True(InputSystem.inputSystem.controllers[1].activeSelf);
        Assert.False(SetManager.Instance.mirrors.activeSelf);
        Assert.True(GameMgr.Instance.lineCarControl.GetComponent<LineCarAudio>().source.mute);
    }

    [Fact]
    public void TipShowsItsMessageWithAPopIn()
    {
        Play.Scene(0);
        TipView view = TipViewPresenter.Instance.ViewComponent;
        TipViewPresenter.Instance.UpdateTipMessage("Watch out");
        Assert.True(view.gameObject.activeSelf);
        Assert.Equal("Watch out", view.tipText.text);
        // The pop-in starts at scale 0, is part way after 4 frames (about 0.13 s) and exactly 1
        // after 14 (about 0.47 s).
        Assert.Equal(0f, view.ui.localScale.x);
        Play.Run(4);
        Assert.InRange(view.ui.localScale.x, 0.1f, 0.9f);
        Play.Run(10);
        Assert.Equal(1f, view.ui.localScale.x);
    }
}
