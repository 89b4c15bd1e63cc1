/*
 * The settings window: ShowSetWindow opens the inner window without touching the view's own
 * object, and two setters replace label text.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetView : ViewMono
{
    public GameObject setWindow;

    public Text soundText;

    public Text mirrorsText;

    public Dropdown dropCamera;

    public Dropdown dropControl;

    public void ShowSetWindow()
    {
        setWindow.SetActive(true);
    }

    public void UpdateSound(string text)
    {
        soundText.text = text;
    }

    public void UpdateMirrors(string text)
    {
        mirrorsText.text = text;
    }
}
