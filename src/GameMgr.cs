/*
 * Holds the scene's shared references: player car, police car, camera and its places. Start runs
 * after every Awake of the built scene and applies the saved camera, controller and mirror
 * settings, then sets up the engine audio. GamePause switches the player, every pooled car and the
 * police car on or off together.
 */
using UnityEngine;

public class GameMgr : MonoBehaviour
{
    public static GameMgr Instance;

    public bool addTime;

    public LineCarControl lineCarControl;

    public PoliceCar policeCar;

    // The traffic's base speed, m/s.
    public float aiSpeed = 15f;

    public bool police;

    public string garageName;

    public int currentCameraParentIndex;

    public Transform gameCamera;

    public Transform[] cameraParents;

    public GameState GameState { get; set; }

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        PauseViewPresenter.Instance.SetDefCamera(SetManager.Instance.CameraType);
        PauseViewPresenter.Instance.SetDefController();
        SetManager.Instance.SetUseMirrors(SetManager.Instance.UseMirrors);
        LineCarAudio lineCarAudio = lineCarControl.GetComponent<LineCarAudio>();
        lineCarAudio.SetUpEngineAudioSource(lineCarAudio.AudioClip);
    }

    public void SetCameraParent(int i)
    {
        // The camera is reparented first and then zeroed, so it sits exactly on place i; an index
        // outside 0 to 3 throws.
        gameCamera.parent = cameraParents[i];
        gameCamera.localPosition = Vector3.zero;
    }

    // false freezes the game where it stands; Time.timeScale is left alone.
    public void GamePause(bool run)
    {
        // Every pooled car is switched, hidden ones too.
        foreach (CarAI car in PoolW.Instance.cars)
        {
            car.State = run;
        }
        lineCarControl.enabled = run;
        if (police)
        {
            policeCar.enabled = run;
        }
        // Only a resume sets GameState here; a pause leaves GameState for the caller to set.
        if (run)
        {
            GameState = GameState.RUNNING;
        }
    }
}
