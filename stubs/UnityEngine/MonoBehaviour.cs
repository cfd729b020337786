// Stand-in for Unity's UnityEngine.MonoBehaviour (engine not available here).
using System;
using System.Collections;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Base of scripts: the engine calls their lifecycle methods and steps their coroutines.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken;
        [NonSerialized] internal bool onEnableCalled;
        [NonSerialized] internal bool started;

        /// <summary>
        /// Runs the routine up to its first yield now, then frame by frame. As in the engine, an
        /// inactive object starts none.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return new Coroutine(this, routine);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            Stop(coroutine => coroutine.routine == routine);
        }

        public void StopAllCoroutines()
        {
            Stop(coroutine => true);
        }

        void Stop(Func<Coroutine, bool> which)
        {
            foreach (Coroutine coroutine in Engine.coroutines.Where(coroutine => ReferenceEquals(coroutine.owner, this) && which(coroutine)).ToArray())
            {
                coroutine.Stop();
            }
        }
    }
}
