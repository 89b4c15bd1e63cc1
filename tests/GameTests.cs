/*
 * Plays the game scene in frames of 1/30 s and checks the add-time zone, engine pitch, turntable
 * turn and the player and map data read from GameData. Play.Scene begins from an empty prefs file,
 * while Play.Restart rebuilds the scene from whatever that file holds.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void AddTimeZoneTurnsTheInfoBarGreenWhileThePlayerIsInItAndGoesBehindHim()
    {
        Play.Scene(0);
        Transform player = GameMgr.Instance.lineCarControl.transform;
        Transform zone = GameScene.zone.transform;
        player.position = zone.position;
        // One frame lets the end-of-frame overlap pass see the player inside the zone.
        Play.Run(1);
        Assert.True(GameMgr.Instance.addTime);
        Assert.Equal(Color.green, GameInfoViewPresenter.Instance.ViewComponent.bg.color);
        // Twenty units past on z the player has left: the flag clears and the bar goes white, yet
        // the zone stays active until sixty units past.
        player.position = zone.position + new Vector3(0f, 0f, 20f);
        Play.Run(1);
        Assert.False(GameMgr.Instance.addTime);
        Assert.Equal(Color.white, GameInfoViewPresenter.Instance.ViewComponent.bg.color);
        Assert.True(zone.gameObject.activeSelf);
        player.position = zone.position + new Vector3(0f, 0f, 60f);
        Play.Run(1);
        Assert.False(zone.gameObject.activeSelf);
    }

    [Fact]
    public void EnginePitchFollowsTheRevs()
    {
        Play.Scene(0);
        AudioSource engine = GameMgr.Instance.lineCarControl.GetComponent<LineCarAudio>().source;
        Play.Run(1);
        Assert.True(engine.isPlaying && engine.loop && !engine.mute);
        float idle = engine.pitch;
        GameMgr.Instance.lineCarControl.CurrentSpeed = 150f;
        Play.Run(1);
        Assert.True(engine.pitch > idle);
    }

    [Fact]
    public void TurntableTurnsAtItsSpeed()
    {
        Play.Scene(0);
        Play.Run(30);
        // Thirty frames of 1/30 s make one second at time scale 1. Turning (0, 0, 1) about the
        // vertical axis gives an x equal to the sine of the angle, so 0.5 means 30 or 150 degrees,
        // checked to three decimals.
        Assert.Equal(0.5f, (GameScene.turntable.transform.rotation * Vector3.forward).x, 3);
    }

    [Fact]
    public void MapComesFromGameDataAndKeepsItsLockAndCompletion()
    {
        Play.Scene(1);
        Map map = MapManager.Instance.currentMap;
        Assert.Equal(Map.GameWay.Two, map.gameWay);
        Assert.Equal(GameData.aiNum[1], map.aiNum);
        Assert.True(map.Locked);
        Assert.False(map.Complete);
        map.Locked = false;
        map.Complete = true;
        // Flush writes the changed flags to the file that the restart reads back.
        PreviewLabs.PlayerPrefs.Flush();
        Play.Restart(1);
        Assert.False(MapManager.Instance.currentMap.Locked);
        Assert.True(MapManager.Instance.currentMap.Complete);
    }

    [Fact]
    public void PlayerStartsWithTheDefaultsAndKeepsCoinsAndLevelAcrossARestart()
    {
        Play.Scene(0);
        Player player = PlayerManager.Instance.player;
        Assert.Equal(1, PlayerManager.Instance.MapLevel);
        Assert.Equal(GameData.defaultCoins, player.Coins);
        Assert.Equal(GameData.upNeedExp[0], player.needExp);
        player.CurLevel = 3;
        // needExp is read at index level minus one: level 1 gives upNeedExp[0], level 3 gives
        // upNeedExp[2].
        Assert.Equal(GameData.upNeedExp[2], player.needExp);
        player.Coins = 1234;
        // No Flush precedes this restart, which drops unflushed prefs, so these values return only
        // if they had already reached the file.
        Play.Restart(0);
        Assert.Equal(1234, PlayerManager.Instance.player.Coins);
        Assert.Equal(3, PlayerManager.Instance.MapLevel);
    }

    [Fact]
    public void ModesAndScenesStayLockedBelowTheirLevels()
    {
        Play.Scene(0);
        Player player = PlayerManager.Instance.player;
        Assert.False(player.EndlessOneWayLocked);
        Assert.True(player.TimeOneWayLocked);
        Assert.False(player.Scene0DayLocked);
        Assert.True(player.Scene0NightLocked);
        // This level unlocks one-way timed play and night in scene 0, but not two-way timed play.
        player.CurLevel = GameData.timeOneWayLockedLevel;
        PreviewLabs.PlayerPrefs.Flush();
        Play.Restart(0);
        player = PlayerManager.Instance.player;
        Assert.False(player.TimeOneWayLocked);
        Assert.False(player.Scene0NightLocked);
        Assert.True(player.TimeTwoWayLocked);
    }
}
