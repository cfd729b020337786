/*
 * Looks up the first MeshRenderer under the vehicle and the Texture2D on its first material,
 * logging a warning and stopping if either is missing.
 */
using Assets.Scripts.Config;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Vo;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Game
{
    public class ChangeColorCommand : EventCommand
    {
        [Inject] public IVehicleModel vehicleModel { get; set; }
        [Inject] public IPlayerModel playerModel { get; set; }
        [Inject] public IScreenModel screenModel { get; set; }

        public override void Execute()
        {
            MeshRenderer skin = vehicleModel.Vehicle.GetComponentInChildren<MeshRenderer>();
            if (skin == null)
            {
                Debug.LogWarning("Renderer null on ChangeColorCommand!");
                return;
            }
            // The renderer must have at least one material. A main texture that is not a Texture2D
            // counts as missing.
            Texture2D texture = skin.materials[0].mainTexture as Texture2D;
            if (texture == null)
            {
                Debug.LogWarning("Texture null on ChangeColorCommand!");
                return;
            }
        }
    }
}
