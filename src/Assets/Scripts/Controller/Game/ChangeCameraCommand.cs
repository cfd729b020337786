/*
 * Cycles the vehicle camera to the next mode, applies it, stores it in the player's settings and
 * saves. From Top it wraps to Follow, and any other mode steps to the next enum value. The modes
 * from Follow to Top must therefore be consecutive, with Top last.
 */
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using strange.extensions.command.impl;

namespace Assets.Scripts.Controller.Game
{
    public class ChangeCameraCommand : EventCommand
    {
        [Inject] public IVehicleModel vehicleModel { get; set; }
        [Inject] public IPlayerModel playerModel { get; set; }

        public override void Execute()
        {
            if (vehicleModel.CameraMode == CameraMode.Top)
            {
                vehicleModel.CameraMode = CameraMode.Follow;
            }
            else
            {
                vehicleModel.CameraMode++;
            }
            vehicleModel.SetCamera(vehicleModel.CameraMode);
            playerModel.Settings.CameraMode = vehicleModel.CameraMode;
            dispatcher.Dispatch(GameEvent.SaveGame);
        }
    }
}
