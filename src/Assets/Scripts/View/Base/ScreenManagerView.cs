using strange.extensions.mediation.impl;

namespace Assets.Scripts.View.Base
{
    /// <summary>
    /// Sits on the main scene's canvas, beside its Canvas component; screens and panels are shown
    /// under it by its mediator.
    /// </summary>
    public class ScreenManagerView : EventView
    {
    }
}
