using System;
using System.IO;
using Assets.Scripts.Event;
using Example;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// Runs the game as the example runs it, on a fresh save folder, and captures what it prints.
    /// The engine's state is static: tests run one at a time and the engine is reset after each.
    /// </summary>
    public abstract class GameTest : IDisposable
    {
        protected const float Frame = 1f / 30;

        protected readonly string SaveFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid());

        protected readonly StringWriter Output = new StringWriter();

        private readonly TextWriter console = Console.Out;

        protected GameTest()
        {
            Directory.CreateDirectory(SaveFolder);
            Console.SetOut(Output);
        }

        /// <summary>
        /// Loads Main and steps until the start has reached the garage.
        /// </summary>
        protected void Boot()
        {
            GameHost.Start(SaveFolder);
            Run(3);
        }

        /// <summary>
        /// Boots, loads the current level and steps until play has started.
        /// </summary>
        protected void PlayLevel()
        {
            Boot();
            Dispatch(GameEvent.LoadLevel);
            Run(0.5f);
        }

        protected static void Run(float seconds)
        {
            EngineHost.Run(seconds, Frame);
        }

        protected static T Get<T>()
        {
            return Program.Get<T>();
        }

        protected static void Dispatch(object eventType, object data = null)
        {
            Get<IEventDispatcher>().Dispatch(eventType, data);
        }

        public void Dispose()
        {
            EngineHost.Reset();
            Console.SetOut(console);
            Directory.Delete(SaveFolder, true);
        }
    }
}
