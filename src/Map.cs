/*
 * Builds one map by copying its settings from the GameData tables at a shared index, and keeps the
 * map's locked and complete flags in PreviewLabs PlayerPrefs under keys built from that index. All
 * reads happen once, in the constructor. Later changes go through Locked and Complete, which
 * update the field and the stored value together.
 */
using UnityEngine;

public class Map
{
    private int id;
    private bool complete;
    private bool locked;

    public string name;
    public float useTime;
    public int sceneId;
    public int weather;
    public GameWay gameWay;
    public GameType gameType;
    public int passTime;
    public int yellowCard;
    public int greenCard;
    public int blueCard;
    public float distance;
    public int missNum;
    public int award;
    public int exp;
    public GameMode gameMode;
    public int aiNum;

    public enum GameMode
    {
        CAREER,
        ENDLESS,
        TIME,
        FREE
    }

    public enum GameWay
    {
        One,
        Two,
        No
    }

    public enum GameType
    {
        Prop,
        Distance,
        Miss,
        Nothing
    }


    public const string STR_MAPLOCKED = "STR_MAPLOCKED";
    public const string STR_MAPTYPESCORE = "STR_MAPTYPESCORE";
    public const string STR_COMPLETE = "STR_COMPLETE";

    /// <summary>
    /// id must be a valid index into every GameData array read below. Keys are a prefix plus the
    /// id, so id 3 uses STR_MAPLOCKED3. A map with no saved flags starts locked and incomplete.
    /// </summary>
    public Map(int id)
    {
        this.id = id;
        locked = PreviewLabs.PlayerPrefs.GetBool(STR_MAPLOCKED + id, true);
        complete = PreviewLabs.PlayerPrefs.GetBool(STR_COMPLETE + id, false);

        sceneId = GameData.sceneID[id];
        weather = GameData.weather[id];
        // The enum casts do not check range: 0 becomes One or Prop, and a number past the last
        // member is kept as a raw value with no error.
        gameWay = (GameWay)GameData.roadType[id];
        gameType = (GameType)GameData.gameType[id];
        passTime = GameData.passTimes[id];
        yellowCard = GameData.yellowCard[id];
        greenCard = GameData.greenCard[id];
        blueCard = GameData.blueCard[id];
        distance = GameData.distance[id];
        missNum = GameData.missNum[id];
        aiNum = GameData.aiNum[id];
        gameMode = GameMode.CAREER;
        exp = GameData.exp[id];
        award = GameData.award[id];
    }

    /// <summary>
    /// Leaves every field at its default, including id 0, so Locked and Complete on such a map read
    /// and write map 0's keys.
    /// </summary>
    public Map()
    {
    }

    public bool Locked
    {
        set
        {
            locked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_MAPLOCKED + id, value);
        }
        get
        {
            return locked;
        }
    }
    public int Id
    {
        get
        {
            return id;
        }
    }
    public bool Complete
    {
        get
        {
            return complete;
        }
        set
        {
            complete = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_COMPLETE + id, value);
        }
    }
}
