/*
 * Hands the whole current player model to the back-end service's SaveGame; the command adds no
 * checks or state of its own.
 */
using Assets.Scripts.Model;
using Assets.Scripts.Service.BackEnd;
using strange.extensions.command.impl;

namespace Assets.Scripts.Controller.Base
{
    public class SaveCommand : EventCommand
    {
        [Inject] public IPlayerModel playerModel { get; set; }
        [Inject] public IBackEndService backendService { get; set; }

        public override void Execute()
        {
            backendService.SaveGame(playerModel);
        }
    }
}
