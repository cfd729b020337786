/*
 * Checks the camera, shows the LevelScreen element, then unloads unused assets and forces a
 * garbage collection.
 */
using System;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Init
{
    public class InitRouteCommand : EventCommand
    {
        public override void Execute()
        {
            dispatcher.Dispatch(GameEvent.CheckCamera);
            dispatcher.Dispatch(ScreenEvent.ChangeScreen,GameElement.LevelScreen);
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }
    }
}
