using UnityEngine;

namespace Assets.Scripts.View.Game
{
    /// <summary>
    /// Camera component of the level that holds the rewind effect shown after a fail.
    /// </summary>
    public class FailCameraController : MonoBehaviour
    {
        public GameObject RewindEffect;

        public void DestroyRewindEffect()
        {
            if (RewindEffect != null)
            {
                Destroy(RewindEffect);
                RewindEffect = null;
            }
        }
    }
}
