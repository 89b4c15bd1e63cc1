/*
 * The pause menu's loading image, labels and dropdowns; two setters replace the sound and mirrors
 * label text.
 */
using UnityEngine.UI;

public class PauseView : ViewMono
{
    public Image load;

    public Text soundText;

    public Text mirrorsText;

    public Dropdown dropCamera;

    public Dropdown dropControl;

    public void UpdateSound(string text)
    {
        soundText.text = text;
    }

    public void UpdateMirrors(string text)
    {
        mirrorsText.text = text;
    }
}
