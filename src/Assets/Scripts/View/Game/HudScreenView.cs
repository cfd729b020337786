using strange.extensions.mediation.impl;

namespace Assets.Scripts.View.Game
{
    /// <summary>
    /// View of the HUD screen; its coin counters are static, shared by every HUD instance.
    /// </summary>
    public class HudScreenView : EventView
    {
        public static int coinCurrentValue;
        public static int coinLabelTarget;
    }
}
