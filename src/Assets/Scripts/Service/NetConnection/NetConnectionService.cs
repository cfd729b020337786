using UnityEngine;

namespace Assets.Scripts.Service.NetConnection
{
    /// <summary>
    /// Records whether the device is online from Application.internetReachability.
    /// </summary>
    public class NetConnectionService : INetConnectionService
    {
        private bool isOnline;

        public void Check()
        {
            isOnline = Application.internetReachability != NetworkReachability.NotReachable;
        }
    }
}
