// Stand-in for Unity's UnityEngine.NetworkReachability (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// How the device reaches the internet.
    /// </summary>
    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }
}
