/*
 * Handles the settings screen. Events only record choices in SetManager.Instance; camera and
 * controller changes are not applied here as they are in the pause menu. ShowSeting opens the
 * window and fills it from the stored settings.
 */
using UnityEngine;


public class SetViewPresenter : ViewPresenterMono<SetViewPresenter, SetView>
{
    
    public SetViewPresenter()
    {

    }

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Sound:
                SetManager.Instance.SoundMute = !SetManager.Instance.SoundMute;
                // These labels are lowercase, while ShowSeting writes capitalized ones.
                ViewComponent.UpdateSound(SetManager.Instance.SoundMute ? "off" : "on");
                // PlayBGM is called after each sound toggle.
                SoundManager.Instance.PlayBGM();
                break;
            case ViewEvent.Mirrors:
                SetManager.Instance.UseMirrors = !SetManager.Instance.UseMirrors;
                ViewComponent.UpdateMirrors(SetManager.Instance.UseMirrors ? "on" : "off");
                break;
            case ViewEvent.CameraChange:
                // The payload must be a boxed int, or the unboxing throws InvalidCastException.
                int camera = (int)o;
                SetManager.Instance.CameraType = camera;
                break;
            case ViewEvent.ControlChange:
                int control = (int)o;
                SetManager.Instance.ControlType = control;
                break;
            default:
                break;
        }

    }

    public override void HidePanel()
    {
        base.HidePanel();
    }

    public void ShowSeting()
    {
        ViewComponent.ShowSetWindow();
        ViewComponent.UpdateSound(SetManager.Instance.SoundMute ? "Off" : "On");
        ViewComponent.UpdateMirrors(SetManager.Instance.UseMirrors ? "On" : "Off");
        ViewComponent.dropCamera.value = SetManager.Instance.CameraType;
        ViewComponent.dropControl.value = SetManager.Instance.ControlType;
    }
}
