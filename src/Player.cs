/*
 * Holds the player's progress and mirrors each value into PreviewLabs PlayerPrefs: level,
 * experience, coins, tickets, sign-in count, a saved time split into six parts, scores per mode
 * and lane count, and lock flags for modes and for each scene's day, dusk and night variants. The
 * constructor loads everything once. After that, each property setter writes both the field and
 * the stored key, so a change persists only if it goes through a property. A lock flag that was
 * never saved takes its default from the current level compared with a GameData threshold.
 */
using UnityEngine;

public class Player
{
    /// <summary>
    /// These strings are the storage keys. Renaming one orphans any data already saved under the
    /// old string.
    /// </summary>
    public const string STR_LEVEL = "STR_LEVEL";
    private int curLevel;
    public const string STR_BESTTIME = "STR_BESTTIME";
    public const string STR_STAR = "STR_STAR";
    public const string STR_COINS = "STR_COINS";
    public const string STR_SGIN = "STR_SGIN";
    public const string STR_TICKETS = "STR_TICKETS";
    public const string STR_EXP = "STR_EXP";
    /// <summary>
    /// Saved experience within the current level. Nothing in this class compares it with needExp.
    /// </summary>
    private float curExp;
    /// <summary>
    /// Threshold for the current level, looked up in GameData.upNeedExp at index curLevel - 1. It
    /// is not saved, so a direct write lasts only until CurLevel is set or a new Player is built.
    /// </summary>
    public float needExp;
    public const string STR_YEAR = "STR_YEAR";
    public const string STR_MOU = "STR_MOU";
    public const string STR_DAY = "STR_DAY";
    public const string STR_HOU = "STR_HOU";
    public const string STR_MIN = "STR_MIN";
    public const string STR_SCE = "STR_SCE";

    /// <summary>
    /// 无尽单向车道
    /// </summary>
    public const string STR_ENDLESS_ONE_SCORE = "STR_ENDLESS_ONE_SCORE";
    /// <summary>
    /// 无尽双向车道
    /// </summary>
    public const string STR_ENDLESS_TWO_SCORE = "STR_ENDLESS_TWO_SCORE";
    /// <summary>
    /// 时间单向车道
    /// </summary>
    public const string STR_TIME_ONE_SCORE = "STR_TIME_ONE_SCORE";
    /// <summary>
    /// 时间双向车道
    /// </summary>
    public const string STR_TIME_TWO_SCORE = "STR_TIME_TWO_SCORE";

    /// <summary>
    /// Scores per mode and lane count, loaded in the constructor and written through the matching
    /// properties.
    /// </summary>
    private float endLessOneScore;
    private float endLessTwoScore;
    private float timeOneScore;
    private float timeTwoScore;

    private int coins;
    /// <summary>
    /// Sign-in counter stored under STR_SGIN, starting at 0.
    /// </summary>
    private int signDay;
    private int tickets;
    /// <summary>
    /// A saved point in time, kept as six separate ints, each stored under its own key.
    /// </summary>
    private int year;
    private int month;
    private int day;
    private int hour;
    private int minute;
    private int second;

    public const string STR_ENDLESS_ONE_WAY = "STR_ENDLESS_ONE_WAY";
    public const string STR_ENDLESS_TWO_WAY = "STR_ENDLESS_TWO_WAY";
    public const string STR_TIME_ONE_WAY = "STR_TIME_ONE_WAY";
    public const string STR_TIME_TWO_WAY = "STR_TIME_TWO_WAY";
    public const string STR_FREE_ONE_WAY = "STR_FREE_ONE_WAY";
    public const string STR_FREE_TWO_WAY = "STR_FREE_TWO_WAY";

    public const string STR_SCENE0_DAY = "STR_SCENE0_DAY";
    public const string STR_SCENE1_DAY = "STR_SCENE1_DAY";
    public const string STR_SCENE2_DAY = "STR_SCENE2_DAY";
    public const string STR_SCENE3_DAY = "STR_SCENE3_DAY";

    public const string STR_SCENE0_DUSK = "STR_SCENE0_DUSK";
    public const string STR_SCENE1_DUSK = "STR_SCENE1_DUSK";
    public const string STR_SCENE2_DUSK = "STR_SCENE2_DUSK";
    public const string STR_SCENE3_DUSK = "STR_SCENE3_DUSK";

    public const string STR_SCENE0_NIGHT = "STR_SCENE0_NIGHT";
    public const string STR_SCENE1_NIGHT = "STR_SCENE1_NIGHT";
    public const string STR_SCENE2_NIGHT = "STR_SCENE2_NIGHT";
    public const string STR_SCENE3_NIGHT = "STR_SCENE3_NIGHT";

    /// <summary>
    /// Lock state per game mode and lane count; true means locked.
    /// </summary>
    private bool endlessOneWayLocked;
    private bool endlessTwoWayLocked;
    private bool timeOneWayLocked;
    private bool timeTwoWayLocked;
    private bool freeOneWayLocked;
    private bool freeTwoWayLocked;

    /// <summary>
    /// Lock state for four scenes, each in a day, dusk and night variant: twelve flags in all.
    /// </summary>
    private bool scene0dayLocked;
    private bool scene1dayLocked;
    private bool scene2dayLocked;
    private bool scene3dayLocked;

    private bool scene0duskLocked;
    private bool scene1duskLocked;
    private bool scene2duskLocked;
    private bool scene3duskLocked;

    private bool scene0nightLocked;
    private bool scene1nightLocked;
    private bool scene2nightLocked;
    private bool scene3nightLocked;

    private int tLevel = -1;

    public Player()
    {
        // Level defaults to 1 and must stay at least 1, because it indexes upNeedExp at curLevel -
        // 1.
        curLevel = PreviewLabs.PlayerPrefs.GetInt(STR_LEVEL, 1);

        // Coins and tickets start from the GameData defaults only when nothing has been saved yet.
        coins = PreviewLabs.PlayerPrefs.GetInt(STR_COINS, GameData.defaultCoins);
        signDay = PreviewLabs.PlayerPrefs.GetInt(STR_SGIN, 0);
        tickets = PreviewLabs.PlayerPrefs.GetInt(STR_TICKETS, GameData.defaultTickets);

        curExp = PreviewLabs.PlayerPrefs.GetFloat(STR_EXP, 0);
        // This must run after curLevel is loaded, because the saved level picks the threshold.
        needExp = GameData.upNeedExp[curLevel - 1];
        // The fallback numbers apply only until each time part is first saved.
        year = PreviewLabs.PlayerPrefs.GetInt(STR_YEAR, 2017);
        month = PreviewLabs.PlayerPrefs.GetInt(STR_MOU, 7);
        day = PreviewLabs.PlayerPrefs.GetInt(STR_DAY, 1);
        hour = PreviewLabs.PlayerPrefs.GetInt(STR_HOU, 1);
        minute = PreviewLabs.PlayerPrefs.GetInt(STR_MIN, 17);
        second = PreviewLabs.PlayerPrefs.GetInt(STR_SCE, 0);

        endLessOneScore = PreviewLabs.PlayerPrefs.GetFloat(STR_ENDLESS_ONE_SCORE, 0);
        endLessTwoScore = PreviewLabs.PlayerPrefs.GetFloat(STR_ENDLESS_TWO_SCORE, 0);
        timeOneScore = PreviewLabs.PlayerPrefs.GetFloat(STR_TIME_ONE_SCORE, 0);
        timeTwoScore = PreviewLabs.PlayerPrefs.GetFloat(STR_TIME_TWO_SCORE, 0);

        // A flag that was never saved defaults to locked while the level is below its threshold.
        // With a threshold of 5, level 3 gives true and level 5 gives false. Once a flag is saved,
        // the stored value wins, and raising CurLevel later does not recompute any of these
        // defaults.
        endlessOneWayLocked = PreviewLabs.PlayerPrefs.GetBool(STR_ENDLESS_ONE_WAY, curLevel < GameData.endlessOneWayLockedLevel);
        endlessTwoWayLocked = PreviewLabs.PlayerPrefs.GetBool(STR_ENDLESS_TWO_WAY, curLevel < GameData.endlessTwoWayLockedLevel);
        timeOneWayLocked = PreviewLabs.PlayerPrefs.GetBool(STR_TIME_ONE_WAY, curLevel < GameData.timeOneWayLockedLevel);
        timeTwoWayLocked = PreviewLabs.PlayerPrefs.GetBool(STR_TIME_TWO_WAY, curLevel < GameData.timeTwoWayLockedLevel);
        freeOneWayLocked = PreviewLabs.PlayerPrefs.GetBool(STR_FREE_ONE_WAY, curLevel < GameData.freeOneWayLockedLevel);
        freeTwoWayLocked = PreviewLabs.PlayerPrefs.GetBool(STR_FREE_TWO_WAY, curLevel < GameData.freeTwoWayLockedLevel);


        // The scene flags follow the same rule, each with its own GameData threshold.
        scene0dayLocked = PreviewLabs.PlayerPrefs.GetBool(STR_SCENE0_DAY, curLevel < GameData.scene0dayLockedLevel);
        scene0duskLocked = PreviewLabs.PlayerPrefs.GetBool(STR_SCENE0_DUSK, curLevel < GameData.scene0duskLockedLevel);
        scene0nightLocked = PreviewLabs.PlayerPrefs.GetBool(STR_SCENE0_NIGHT, curLevel < GameData.scene0nightLockedLevel);
        scene1dayLocked = PreviewLabs.PlayerPrefs.GetBool(STR_SCENE1_DAY, curLevel < GameData.scene1dayLockedLevel);
        scene1duskLocked = PreviewLabs.PlayerPrefs.GetBool(STR_SCENE1_DUSK, curLevel < GameData.scene1duskLockedLevel);
        scene1nightLocked = PreviewLabs.PlayerPrefs.GetBool(STR_SCENE1_NIGHT, curLevel < GameData.scene1nightLockedLevel);
        scene2dayLocked = PreviewLabs.PlayerPrefs.GetBool(STR_SCENE2_DAY, curLevel < GameData.scene2dayLockedLevel);
        scene2duskLocked = PreviewLabs.PlayerPrefs.GetBool(STR_SCENE2_DUSK, curLevel < GameData.scene2duskLockedLevel);
        scene2nightLocked = PreviewLabs.PlayerPrefs.GetBool(STR_SCENE2_NIGHT, curLevel < GameData.scene2nightLockedLevel);
        scene3dayLocked = PreviewLabs.PlayerPrefs.GetBool(STR_SCENE3_DAY, curLevel < GameData.scene3dayLockedLevel);
        scene3duskLocked = PreviewLabs.PlayerPrefs.GetBool(STR_SCENE3_DUSK, curLevel < GameData.scene3duskLockedLevel);
        scene3nightLocked = PreviewLabs.PlayerPrefs.GetBool(STR_SCENE3_NIGHT, curLevel < GameData.scene3nightLockedLevel);
    }

    /// <summary>
    /// Each setter below assigns the field and then writes the same value under its key. Field and
    /// store stay equal as long as changes go through the properties.
    /// </summary>
    public int SignDay
    {
        get
        {
            return signDay;
        }
        set
        {
            signDay = value;
            PreviewLabs.PlayerPrefs.SetInt(STR_SGIN, value);
        }
    }
    public int Tickets
    {
        get
        {
            return tickets;
        }
        // Stores the value as given with no lower bound, so a caller spending tickets must check
        // the balance first.
        set
        {
            tickets = value;
            PreviewLabs.PlayerPrefs.SetInt(STR_TICKETS, tickets);
        }
    }
    public int Year
    {
        get
        {
            return year;
        }
        // The six time parts are saved independently. Updating a moment means setting each part,
        // and stopping partway leaves a mix of old and new parts.
        set
        {
            year = value;
            PreviewLabs.PlayerPrefs.SetInt(STR_YEAR, year);
        }
    }
    public int Month
    {
        get
        {
            return month;
        }
        set
        {
            month = value;
            PreviewLabs.PlayerPrefs.SetInt(STR_MOU, month);
        }
    }
    public int Day
    {
        get
        {
            return day;
        }
        set
        {
            day = value;
            PreviewLabs.PlayerPrefs.SetInt(STR_DAY, day);
        }
    }
    public int Hour
    {
        get
        {
            return hour;
        }
        set
        {
            hour = value;
            PreviewLabs.PlayerPrefs.SetInt(STR_HOU, hour);
        }
    }
    public int Minute
    {
        get
        {
            return minute;
        }
        set
        {
            minute = value;
            PreviewLabs.PlayerPrefs.SetInt(STR_MIN, minute);
        }
    }
    public int Second
    {
        get
        {
            return second;
        }
        set
        {
            second = value;
            PreviewLabs.PlayerPrefs.SetInt(STR_SCE, second);
        }
    }

    /// <summary>
    /// Overwrites unconditionally; keeping only a higher score is up to the caller.
    /// </summary>
    public float EndLessOneScore
    {
        get
        {
            return endLessOneScore;
        }
        set
        {
            endLessOneScore = value;
            PreviewLabs.PlayerPrefs.SetFloat(STR_ENDLESS_ONE_SCORE, value);
        }
    }
    public float EndLessTwoScore
    {
        get
        {
            return endLessTwoScore;
        }
        set
        {
            endLessTwoScore = value;
            PreviewLabs.PlayerPrefs.SetFloat(STR_ENDLESS_TWO_SCORE, value);
        }
    }
    /// <summary>
    /// The time-mode scores use the same unconditional overwrite as the endless ones.
    /// </summary>
    public float TimeOneScore
    {
        get
        {
            return timeOneScore;
        }
        set
        {
            timeOneScore = value;
            PreviewLabs.PlayerPrefs.SetFloat(STR_TIME_ONE_SCORE, value);
        }
    }
    public float TimeTwoScore
    {
        get
        {
            return timeTwoScore;
        }
        set
        {
            timeTwoScore = value;
            PreviewLabs.PlayerPrefs.SetFloat(STR_TIME_TWO_SCORE, value);
        }
    }
    public int Coins
    {
        get
        {
            return coins;
        }
        // This is the only setter here that also calls Flush right after writing. A coin change is
        // written out at once, while the other setters only update the preference data until
        // something flushes it.
        set
        {
            coins = value;
            PreviewLabs.PlayerPrefs.SetInt(STR_COINS, value);
            PreviewLabs.PlayerPrefs.Flush();
        }
    }

    /// <summary>
    /// Setting false unlocks the mode. The saved value then overrides the level-based default on
    /// every later load.
    /// </summary>
    public bool EndlessOneWayLocked
    {
        get
        {
            return endlessOneWayLocked;
        }
        set
        {
            endlessOneWayLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_ENDLESS_ONE_WAY, value);
        }
    }
    public bool EndlessTwoWayLocked
    {
        get
        {
            return endlessTwoWayLocked;
        }
        set
        {
            endlessTwoWayLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_ENDLESS_TWO_WAY, value);
        }
    }
    public bool TimeOneWayLocked
    {
        get
        {
            return timeOneWayLocked;
        }
        set
        {
            timeOneWayLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_TIME_ONE_WAY, value);
        }
    }
    public bool TimeTwoWayLocked
    {
        get
        {
            return timeTwoWayLocked;
        }
        set
        {
            timeTwoWayLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_TIME_TWO_WAY, value);
        }
    }
    public bool FreeOneWayLocked
    {
        get
        {
            return freeOneWayLocked;
        }
        set
        {
            freeOneWayLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_FREE_ONE_WAY, value);
        }
    }
    public bool FreeTwoWayLocked
    {
        get
        {
            return freeTwoWayLocked;
        }
        set
        {
            freeTwoWayLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_FREE_TWO_WAY, value);
        }
    }


    /// <summary>
    /// Day flags use the same pattern per scene. Writing true locks a variant again even if the
    /// player's level is past its threshold.
    /// </summary>
    public bool Scene0DayLocked
    {
        get
        {
            return scene0dayLocked;
        }
        set
        {
            scene0dayLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_SCENE0_DAY, value);
        }
    }
    public bool Scene1DayLocked
    {
        get
        {
            return scene1dayLocked;
        }
        set
        {
            scene1dayLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_SCENE1_DAY, value);
        }
    }
    public bool Scene2DayLocked
    {
        get
        {
            return scene2dayLocked;
        }
        set
        {
            scene2dayLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_SCENE2_DAY, value);
        }
    }
    public bool Scene3DayLocked
    {
        get
        {
            return scene3dayLocked;
        }
        set
        {
            scene3dayLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_SCENE3_DAY, value);
        }
    }


    /// <summary>
    /// Dusk flags for scenes 0 to 3, saved under the STR_SCENEn_DUSK keys.
    /// </summary>
    public bool Scene0DuskLocked
    {
        get
        {
            return scene0duskLocked;
        }
        set
        {
            scene0duskLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_SCENE0_DUSK, value);
        }
    }
    public bool Scene1DuskLocked
    {
        get
        {
            return scene1duskLocked;
        }
        set
        {
            scene1duskLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_SCENE1_DUSK, value);
        }
    }
    public bool Scene2DuskLocked
    {
        get
        {
            return scene2duskLocked;
        }
        set
        {
            scene2duskLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_SCENE2_DUSK, value);
        }
    }
    public bool Scene3DuskLocked
    {
        get
        {
            return scene3duskLocked;
        }
        set
        {
            scene3duskLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_SCENE3_DUSK, value);
        }
    }


    /// <summary>
    /// Night flags for scenes 0 to 3. Each defaults from its own night threshold at construction.
    /// </summary>
    public bool Scene0NightLocked
    {
        get
        {
            return scene0nightLocked;
        }
        set
        {
            scene0nightLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_SCENE0_NIGHT, value);
        }
    }
    public bool Scene1NightLocked
    {
        get
        {
            return scene1nightLocked;
        }
        set
        {
            scene1nightLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_SCENE1_NIGHT, value);
        }
    }
    public bool Scene2NightLocked
    {
        get
        {
            return scene2nightLocked;
        }
        set
        {
            scene2nightLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_SCENE2_NIGHT, value);
        }
    }
    public bool Scene3NightLocked
    {
        get
        {
            return scene3nightLocked;
        }
        set
        {
            scene3nightLocked = value;
            PreviewLabs.PlayerPrefs.SetBool(STR_SCENE3_NIGHT, value);
        }
    }

    public int CurLevel
    {
        // Looks up needExp before saving, so value must be between 1 and upNeedExp.Length; for
        // example, setting 5 reads upNeedExp[4]. Lock flags are not re-evaluated here, so unlocks
        // tied to the new level must be set through their own properties.
        set
        {
            curLevel = value;
            needExp = GameData.upNeedExp[curLevel - 1];
            PreviewLabs.PlayerPrefs.SetInt(STR_LEVEL, value);
        }
        get
        {
            return curLevel;
        }
    }
    public float CurrentExp
    {
        get
        {
            return curExp;
        }
        // Saves the value as given. It does not carry any excess into the next level or change
        // CurLevel.
        set
        {
            curExp = value;
            PreviewLabs.PlayerPrefs.SetFloat(STR_EXP, value);
        }
    }
}
