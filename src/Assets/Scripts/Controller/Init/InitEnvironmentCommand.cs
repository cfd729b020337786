/*
 * Marks the environment as loaded and dispatches StartLevel, whose command goes on only once the
 * car is loaded too.
 */
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using EVP;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Init
{
    public class InitEnvironmentCommand : EventCommand
    {
        [Inject]
        public ISceneModel sceneModel { get; set; }

        public override void Execute()
        {
            sceneModel.EnvironmentLoaded = true;
            dispatcher.Dispatch(GameEvent.StartLevel);
        }
    }
}
