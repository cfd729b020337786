// Stand-in for Unity's UnityEngine.Coroutine (engine not available here).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A running routine of a MonoBehaviour. A yielded IEnumerator runs nested at once; null and
    /// other values wait a frame; WaitForSeconds waits scaled time, WaitForSecondsRealtime real
    /// time; an AsyncOperation or a Coroutine waits until it is done.
    /// </summary>
    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingFor;
        float resumeTime;
        int yieldFrame;
        bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            stack.Push(routine);
            Engine.coroutines.Add(this);
            Run();
        }

        internal void Advance()
        {
            if (!done && Time.frameCount > yieldFrame && Ready())
            {
                Run();
            }
        }

        internal void Stop()
        {
            done = true;
            Engine.coroutines.Remove(this);
        }

        bool Ready()
        {
            if (waitingFor is WaitForSeconds || waitingFor is WaitForSecondsRealtime)
            {
                return (waitingFor is WaitForSeconds ? Time.time : Time.realtimeSinceStartup) >= resumeTime;
            }
            // Any other yielded value is ready one frame later, so WaitForEndOfFrame and
            // WaitForFixedUpdate both resume next frame here. Unity instead resumes them at the
            // end of the same frame or after the next FixedUpdate.
            return !(waitingFor is AsyncOperation && !((AsyncOperation)waitingFor).isDone) && !(waitingFor is Coroutine && !((Coroutine)waitingFor).done);
        }

        void Run()
        {
            while (stack.Count > 0)
            {
                IEnumerator current = stack.Peek();
                try
                {
                    if (!current.MoveNext())
                    {
                        stack.Pop();
                        continue;
                    }
                }
                catch (Exception exception)
                {
                    Debug.LogException(exception);
                    break;
                }
                waitingFor = current.Current;
                if (waitingFor is IEnumerator)
                {
                    stack.Push((IEnumerator)waitingFor);
                    continue;
                }
                yieldFrame = Time.frameCount;
                resumeTime = waitingFor is WaitForSeconds ? Time.time + ((WaitForSeconds)waitingFor).seconds
                    : waitingFor is WaitForSecondsRealtime ? Time.realtimeSinceStartup + ((WaitForSecondsRealtime)waitingFor).waitTime : 0f;
                return;
            }
            Stop();
        }
    }
}
