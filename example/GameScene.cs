/*
 * Build wipes the World and recreates the scene, making each manager before anything that reads
 * its Instance. MapManager is made after mapId is set, RoadSetting before the police lane markers
 * that read its lanes, and each view's presenter only after the view's fields are filled. Make
 * creates a new object with one component, and Child creates an empty child placed relative to a
 * parent. The add-time zone and the turntable stay in static fields so code outside Build can
 * reach them after it returns.
 */
using UnityEngine;
using UnityEngine.UI;

// Unity's part in loading the game scene: the objects, their components and the references that the scene
// would hold, built in dependency order (Awake runs as each component is added); clips and art are blank.
// As the project's physics settings, traffic (layer 10) passes through the add-time zone (layer 9).
public static class GameScene
{
    /// <summary>
    /// The add-time trigger from the latest Build, replaced on each rebuild.
    /// </summary>
    public static AddTime zone;

    public static CarContainerRotate turntable;

    public static void Build(int mapId, bool police)
    {
        // Forgets every object of the previous build, so a rebuild does not keep the old scene
        // running; each new Awake then overwrites the static Instance fields.
        World.Reset();
        // Must come before MapManager is made, because its Awake builds currentMap from this
        // value.
        MapManager.mapId = mapId;
        Make<MapManager>("MapManager");
        // Lane centres are 3.5 apart and symmetric about 0. Index 0 to 3 is the lane number that
        // PoolW draws and Way names, so the player's x of 1.75 is lane 2.
        Make<RoadSetting>("RoadSetting").roadWay = new float[] { -5.25f, -1.75f, 1.75f, 5.25f };
        SetManager setManager = Make<SetManager>("SetManager");
        Make<PlayerManager>("PlayerManager");
        SoundManager sound = Make<SoundManager>("SoundManager");
        sound.source = sound.gameObject.AddComponent<AudioSource>();
        // Two sources on one object: source plays single clips and bgm the looping music, so a
        // click never cuts the music off.
        sound.bgm = sound.gameObject.AddComponent<AudioSource>();
        sound.bgm.loop = true;
        // One clip, at index 0, the slot MusicName.click points to.
        sound.clips = new AudioClip[] { new AudioClip() };
        // The order tilt, buttons, wheel is the index that InputSystem.SwitchController takes.
        Make<InputSystem>("InputSystem").controllers = new GameObject[] { new GameObject("Tilt"), new GameObject("Buttons"), new GameObject("Wheel") };
        Make<UIAnimation>("UIAnimation");

        LineCarControl car = Make<LineCarControl>("PlayerCar");
        car.gameObject.tag = "Player";
        car.transform.position = new Vector3(1.75f, 0f, 0f);
        car.gameObject.AddComponent<Collider>().size = new Vector3(2f, 1.5f, 4.5f);
        LineCarAudio engine = car.gameObject.AddComponent<LineCarAudio>();
        engine.source = car.gameObject.AddComponent<AudioSource>();
        engine.AudioClip = new AudioClip();
        // The mirrors hang under the player car; SetManager.SetUseMirrors shows or hides them when
        // GameMgr starts.
        setManager.mirrors = Child("Mirrors", car.transform, Vector3.zero).gameObject;

        GameMgr game = Make<GameMgr>("GameMgr");
        game.lineCarControl = car;
        game.police = police;
        game.gameCamera = new GameObject("Main Camera").transform;
        game.cameraParents = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            // Place i sits at local (0, 1 + i, -2i) from the car: place 0 at (0, 1, 0), place 3 at
            // (0, 4, -6), each one higher and further back.
            game.cameraParents[i] = Child("CameraPlace" + i, car.transform, new Vector3(0f, 1f + i, -2f * i));
        }

        PoolW pool = Make<PoolW>("PoolW");
        // The pool's fixed size: PoolW keeps at most currentMap.aiNum of these active, and never
        // more than these ten.
        pool.cars = new CarAI[10];
        for (int i = 0; i < pool.cars.Length; i++)
        {
            GameObject ai = new GameObject("AICar" + i);
            ai.tag = "AI";
            // Layer 10 is the traffic layer that the add-time zone ignores.
            ai.layer = 10;
            ai.AddComponent<Rigidbody>();
            ai.AddComponent<Collider>().size = new Vector3(2f, 1.5f, 4.5f);
            pool.cars[i] = ai.AddComponent<CarAI>();
            pool.cars[i].lightYellow = Child("YellowLight", ai.transform, Vector3.zero).gameObject;
            pool.cars[i].lightYellow.SetActive(false);
            // Each car starts hidden, with its yellow light off, until PoolW places and activates
            // it.
            ai.SetActive(false);
        }

        if (police)
        {
            PoliceCar policeCar = Make<PoliceCar>("PoliceCar");
            // Starts 30 behind the player, at the player's lane x.
            policeCar.transform.position = new Vector3(1.75f, 0f, -30f);
            policeCar.player = car;
            policeCar.audio = policeCar.gameObject.AddComponent<AudioSource>();
            policeCar.body = Child("Body", policeCar.transform, Vector3.zero);
            policeCar.Wheel1 = Child("Wheel1", policeCar.body, Vector3.zero);
            policeCar.Wheel2 = Child("Wheel2", policeCar.body, Vector3.zero);
            policeCar.BlueLight = Child("BlueLight", policeCar.body, Vector3.zero);
            policeCar.RedLight = Child("RedLight", policeCar.body, Vector3.zero);
            policeCar.road = new GameObject("Road").transform;
            policeCar.roadWays = new Transform[4];
            for (int i = 0; i < 4; i++)
            {
                // Lane markers at the lane x positions; this reads RoadSetting.Instance, so
                // RoadSetting must be made earlier in Build.
                policeCar.roadWays[i] = Child("Way" + i, policeCar.road, new Vector3(RoadSetting.Instance.roadWay[i], 0f, 0f));
            }
            policeCar.angle = 20f;
            policeCar.angleSpeed = 5f;
            game.policeCar = policeCar;
        }

        zone = Make<AddTime>("AddTimeZone");
        zone.transform.position = new Vector3(0f, 0f, 200f);
        zone.gameObject.layer = 9;
        // Physics keeps this pair in a global set that World.Reset does not clear, so traffic
        // never enters the zone's trigger; each rebuild only adds the same pairs again.
        Physics.IgnoreLayerCollision(9, 10);
        Collider zoneBox = zone.gameObject.AddComponent<Collider>();
        // A width of 14 spans x from -7 to 7, which covers the outermost lane at 5.25 plus half a
        // 2-wide car (6.25).
        zoneBox.size = new Vector3(14f, 4f, 10f);
        // A trigger box, so World sends OnTriggerEnter and OnTriggerExit instead of a collision.
        zoneBox.isTrigger = true;
        turntable = Make<CarContainerRotate>("CarContainer");
        turntable.speed = 30f;

        PauseView pause = Make<PauseView>("PauseView");
        pause.load = Make<Image>("Loading");
        pause.load.gameObject.SetActive(false);
        pause.soundText = Make<Text>("PauseSound");
        pause.mirrorsText = Make<Text>("PauseMirrors");
        pause.dropCamera = Make<Dropdown>("PauseCamera");
        pause.dropControl = Make<Dropdown>("PauseControl");
        // The presenter is added only after the view's fields are set, so its Awake, which runs on
        // AddComponent, already sees them.
        pause.gameObject.AddComponent<PauseViewPresenter>();
        // The pause menu starts hidden, and World skips the behaviours of a hidden object.
        pause.HidePanel();
        SetView set = Make<SetView>("SetView");
        set.setWindow = new GameObject("SetWindow");
        // The inner window stays hidden until ShowSetWindow, while the view object itself stays
        // active.
        set.setWindow.SetActive(false);
        set.soundText = Make<Text>("SetSound");
        set.mirrorsText = Make<Text>("SetMirrors");
        set.dropCamera = Make<Dropdown>("SetCamera");
        set.dropControl = Make<Dropdown>("SetControl");
        set.gameObject.AddComponent<SetViewPresenter>();
        TipView tip = Make<TipView>("TipView");
        tip.ui = Child("TipBox", tip.transform, Vector3.zero);
        tip.tipText = Make<Text>("TipText");
        tip.gameObject.AddComponent<TipViewPresenter>();
        tip.HidePanel();
        Make<GameView>("GameView").gameObject.AddComponent<GameViewPresenter>();
        GameInfoView info = Make<GameInfoView>("GameInfoView");
        info.bg = Make<Image>("InfoBg");
        info.gameObject.AddComponent<GameInfoViewPresenter>();
    }

    /// <summary>
    /// T's Awake has run before this returns, so a manager's Instance is already set for the next
    /// line.
    /// </summary>
    static T Make<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static Transform Child(string name, Transform parent, Vector3 localPosition)
    {
        Transform child = new GameObject(name).transform;
        // The parent is set first, so the localPosition assigned next is an offset from the
        // parent.
        child.parent = parent;
        child.localPosition = localPosition;
        return child;
    }
}
