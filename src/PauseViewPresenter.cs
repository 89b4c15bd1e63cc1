/*
 * Runs the in-game pause menu. Execute is subscribed to the view's messages by the base class and
 * handles each ViewEvent: it toggles sound or mirrors, switches camera or control scheme, leaves
 * or reloads the scene, resumes, or opens external pages. Settings are stored in
 * SetManager.Instance and then applied through GameMgr.Instance and InputSystem. ShowPanel
 * refreshes the view's toggles and dropdowns from the current state each time the menu opens.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseViewPresenter : ViewPresenterMono<PauseViewPresenter, PauseView>
{
    public PauseViewPresenter()
    {

    }

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.LoadScene:
                // The payload must be a boxed int, or the unboxing throws InvalidCastException. A
                // value of 0 exits to the menu and loads build index 0 at once. Any other value
                // shows the loading object and an interstitial, then reloads the active scene.
                int type = (int)o;
                if (type == 0)
                {
                    GameManager.ExitMenu();
                    Load0();
                }
                else
                {
                    ViewComponent.load.gameObject.SetActive(true);
                    Ads.ads.showAdMobInterstitialOnly();
                    // Invoke finds Load1 by its string name one second later, so renaming that
                    // method breaks the call without a compile error.
                    Invoke("Load1", 1f);
                }
 
                break;
            case ViewEvent.Resume:
                ResumeGame();
                break;
            case ViewEvent.Sound:
                SetManager.Instance.SoundMute = !SetManager.Instance.SoundMute;
                ViewComponent.UpdateSound(SetManager.Instance.SoundMute ? "Off" : "On");
                break;
            case ViewEvent.Mirrors:
                SetManager.Instance.UseMirrors = !SetManager.Instance.UseMirrors;
                ViewComponent.UpdateMirrors(SetManager.Instance.UseMirrors ? "On" : "Off");
                // The toggled value is applied at once, not only stored.
                SetManager.Instance.SetUseMirrors(SetManager.Instance.UseMirrors);
                break;
            case ViewEvent.CameraChange:
                int camera = (int)o;
                SetManager.Instance.CameraType = camera;
                // The index is stored first and then applied, so the stored setting and the live
                // camera stay in step.
                SetDefCamera(camera);
                break;
            case ViewEvent.ControlChange:
                int control = (int)o;
                SetManager.Instance.ControlType = control;
                // SetDefController reads ControlType back from SetManager, so it must be assigned
                // before this call.
                SetDefController();
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.mobile.road.racing.vas");
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.MapLevel, 1);
                break;
            case ViewEvent.Level:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.MapLevel);
                break;

        }
        // This runs after every event, including ones no case matches.
        SoundManager.Instance.PlayAudio(MusicName.click);
    }
    /// <summary>
    /// Passing true loads the garage scene named by GameMgr. Passing false reloads the active
    /// scene.
    /// </summary>
    private void LoadScene(bool b)
    {
        if (b)
        {
            SceneManager.LoadScene(GameMgr.Instance.garageName);
        }
        else
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }

    }
    void Load0()
    {
       SceneManager.LoadScene(0);
    }

    void Load1()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    void ResumeGame()
    {
        HidePanel();
        ViewPresenterMono<GameViewPresenter, GameView>.Instance.ShowPanel();
        GameMgr.Instance.GamePause(true);
    }
    public void SetDefCamera(int ty)
    {
        // Only 0 to 3 move the camera. Any other value skips SetCameraParent but is still recorded
        // below.
        switch (ty)
        {
            case 0:
                GameMgr.Instance.SetCameraParent(0);
                break;
            case 1:
                GameMgr.Instance.SetCameraParent(1);
                break;
            case 2:
                GameMgr.Instance.SetCameraParent(2);
                break;
            case 3:
                GameMgr.Instance.SetCameraParent(3);
                break;
        }
        GameMgr.Instance.currentCameraParentIndex = ty;
    }
    public void SetDefController()
    {
        int controlType = SetManager.Instance.ControlType;
        // 0 selects tilt, 1 buttons and 2 the wheel. Any other value leaves the controller
        // unchanged.
        switch (controlType)
        {
            case 0:
                SetTiltController();
                break;
            case 1:
                SetButtonController();
                break;
            case 2:
                SetWheelController();
                break;
        }
    }
    void SetMirrorsAndSound()
    {
        ViewComponent.UpdateSound(SetManager.Instance.SoundMute ? "Off" : "On");
        ViewComponent.UpdateMirrors(SetManager.Instance.UseMirrors? "On":"Off");
    }
    void SetController(int ty)
    {
        InputSystem.inputSystem.SwitchController(ty);
    }

    void SetTiltController()
    {
        // wheelControl is set to true only by the wheel scheme.
        GameMgr.Instance.lineCarControl.wheelControl = false;
        SetController(0);
    }
    void SetWheelController()
    {
        GameMgr.Instance.lineCarControl.wheelControl = true;
        SetController(2);
    }
    void SetButtonController()
    {
        GameMgr.Instance.lineCarControl.wheelControl = false;
        SetController(1);
    }
    /// <summary>
    /// The pause state is set before the view is synced. The camera dropdown reads GameMgr's live
    /// index rather than SetManager.CameraType.
    /// </summary>
    public override void ShowPanel()
    {
        GameManager.GamePause();
        base.ShowPanel();
        GameMgr.Instance.GameState = GameState.PAUSE;
        GameMgr.Instance.GamePause(false);
        SetDefController();
        SetMirrorsAndSound();
        ViewComponent.dropCamera.value = GameMgr.Instance.currentCameraParentIndex;
        ViewComponent.dropControl.value = SetManager.Instance.ControlType;
    }
}
