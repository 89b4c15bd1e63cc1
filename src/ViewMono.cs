/*
 * Base for the views: shows and hides its own object and passes widget events to OnSendMessage
 * listeners.
 */
using System;
using UnityEngine;

public class ViewMono : MonoBehaviour
{
    public event Action<ViewEvent, object> OnSendMessage;

    // The view's buttons and dropdowns call this.
    public void SendEvent(ViewEvent ve, object o)
    {
        // With no listener subscribed this throws NullReferenceException.
        OnSendMessage(ve, o);
    }

    public void ShowPanel()
    {
        gameObject.SetActive(true);
    }

    public void HidePanel()
    {
        gameObject.SetActive(false);
    }
}
