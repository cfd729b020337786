namespace Assets.Scripts.Entity
{
    /// <summary>
    /// View of a plane under the level that the car fails on; bound to FailPlaneMediator.
    /// </summary>
    public class FailPlane : PlayerTriggerView
    {
    }
}
