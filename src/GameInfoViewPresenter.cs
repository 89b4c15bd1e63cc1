/*
 * Recolours the info view's background Image; the view's bg must be set.
 */
using UnityEngine;

public class GameInfoViewPresenter : ViewPresenterMono<GameInfoViewPresenter, GameInfoView>
{
    public void SetImgColorBgColor(Color color)
    {
        ViewComponent.bg.color = color;
    }
}
