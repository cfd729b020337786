namespace Assets.Scripts.Service.NetConnection
{
    /// <summary>
    /// Checks whether the device is online.
    /// </summary>
    public interface INetConnectionService
    {
        void Check();
    }
}
