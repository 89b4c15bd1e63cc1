/*
 * Shows a tip by hiding the panel, replaying its animation, setting the text and showing it again.
 */
using UnityEngine;


public class TipViewPresenter : ViewPresenterMono<TipViewPresenter, TipView>
{
    public TipViewPresenter()
    {

    }
    public void UpdateTipMessage(string message)
    {

        HidePanel();
        UIAnimation.Instance.TipViewAni(ViewComponent.ui);
        ViewComponent.UpdateTipMess(message);
        ShowPanel();

    }
}
