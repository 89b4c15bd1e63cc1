/*
 * A view holding only the info bar's background Image, which its presenter recolours.
 */
using UnityEngine.UI;

public class GameInfoView : ViewMono
{
    public Image bg;
}
