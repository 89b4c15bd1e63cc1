/*
 * Generic presenter base class. Awake takes the view from the same GameObject, publishes this
 * component as the static Instance and subscribes Execute to the view's OnSendMessage.
 */
using UnityEngine;

public class ViewPresenterMono<T,T2> : MonoBehaviour where T2 : ViewMono
{
    public static T Instance;
    public T2 ViewComponent;
    public ViewPresenterMono()
    {
        
    }
    protected virtual void Awake()
    {
        ViewComponent = gameObject.GetComponent<T2>();
        // Each Awake overwrites Instance, so it holds the most recently awakened T.
        Instance = GetComponent<T>();
        InitPanel();
    }
    protected virtual void Execute(ViewEvent ve,object o)
    {
        
    }

    protected virtual void InitPanel()
    {
        ViewComponent.OnSendMessage += Execute; 
    }
    public virtual void ShowPanel()
    {
        ViewComponent.ShowPanel();
        
    }

    public virtual void HidePanel()
    {
        ViewComponent.HidePanel();
        
    }
}
