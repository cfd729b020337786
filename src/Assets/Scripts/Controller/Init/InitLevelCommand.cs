/*
 * Checks the camera and looks up the object tagged LevelRoot, logging an error and returning when
 * there is none.
 */
using Assets.Scripts.Event;
using Assets.Scripts.Service.TradPlus;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Init
{
    public class InitLevelCommand : EventCommand
    {
        public override void Execute()
        {

            dispatcher.Dispatch(GameEvent.CheckCamera);

            // LEVEL ROOT
            var levelRoot = GameObject.FindGameObjectWithTag("LevelRoot");
            
            // FindGameObjectWithTag returns null when no active object carries the tag.
            if (levelRoot == null)
            {
                Debug.LogError("Level root not found.");
                return;
            }

        }
    }


}
