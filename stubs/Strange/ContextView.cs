// Replacement for StrangeIoC's ContextView, written from the project's callers.
using strange.extensions.context.api;
using UnityEngine;

/// <summary>
/// Scene root that holds a context; its subclass sets the context in Awake.
/// Destroying it removes the context.
/// </summary>
public class ContextView : MonoBehaviour
{
    public IContext context { get; set; }

    protected virtual void OnDestroy()
    {
        if (context != null)
        {
            context.OnRemove();
        }
    }
}
