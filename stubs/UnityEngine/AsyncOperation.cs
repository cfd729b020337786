// Stand-in for Unity's UnityEngine.AsyncOperation (engine not available here).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Work the engine finishes on a later frame; a coroutine can yield it. A handler added to
    /// completed once it is done runs at once.
    /// </summary>
    public class AsyncOperation
    {
        readonly Action<AsyncOperation> work;
        Action<AsyncOperation> completedHandlers;

        internal AsyncOperation(Action<AsyncOperation> work)
        {
            this.work = work;
            isDone = work == null;
            if (work != null)
            {
                Engine.pendingOperations.Add(this);
            }
        }

        public bool isDone { get; private set; }

        public event Action<AsyncOperation> completed
        {
            add
            {
                if (isDone)
                {
                    value(this);
                }
                else
                {
                    completedHandlers += value;
                }
            }
            remove { completedHandlers -= value; }
        }

        internal void Complete()
        {
            work(this);
            isDone = true;
            completedHandlers?.Invoke(this);
        }
    }
}
