/*
 * Checks the camera, shows the garage screen, announces a vehicle change, then unloads unused
 * assets and forces a garbage collection.
 */
using System;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Init
{
    public class InitGarageCommand : EventCommand
    {
        public override void Execute()
        {
            dispatcher.Dispatch(GameEvent.CheckCamera);
            dispatcher.Dispatch(ScreenEvent.ChangeScreen,GameElement.GarageScreen);
            dispatcher.Dispatch(GameEvent.VehicleChanged);
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }
    }
}
