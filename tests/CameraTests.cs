/*
 * Checks camera events. CheckCamera clears the canvas camera outside a level and gives it the
 * level camera once a level runs. ChangeCamera steps the vehicle's camera mode, and the mode
 * reached is kept in the save. SetReverseCamera copies the saved setting onto the vehicle.
 */
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class CameraTests : GameTest
    {
        [Fact]
        public void CheckCameraGivesCanvasTheLevelCameraOnlyInLevel()
        {
            Boot();
            var canvas = Get<IScreenModel>().Canvas;
            canvas.worldCamera = Camera.main;
            Dispatch(GameEvent.CheckCamera);
            Assert.Null(canvas.worldCamera);
            Dispatch(GameEvent.LoadLevel);
            Run(0.5f);
            Assert.Same(GameObject.Find("LevelCamera").GetComponent<Camera>(), canvas.worldCamera);
        }

        [Fact]
        public void ChangeCameraStepsFollowTopFollowAndSaves()
        {
            PlayLevel();
            Dispatch(GameEvent.ChangeCamera);
            Dispatch(GameEvent.ChangeCamera);
            // After two steps the mode is Follow, and one more step gives Top.
            Assert.Equal(CameraMode.Follow, Get<IVehicleModel>().CameraMode);
            Dispatch(GameEvent.ChangeCamera);
            // Booting again reloads the save, so Top here shows that the third step was stored.
            Boot();
            Assert.Equal(CameraMode.Top, Get<IPlayerModel>().Settings.CameraMode);
        }

        [Fact]
        public void SetReverseCameraGivesVehicleTheSavedSetting()
        {
            PlayLevel();
            Get<IPlayerModel>().Settings.IsReverseCameraOn = true;
            Dispatch(GameEvent.SetReverseCamera);
            Assert.True(Get<IVehicleModel>().IsReverseCameraOn);
            Boot();
            Assert.True(Get<IPlayerModel>().Settings.IsReverseCameraOn);
        }
    }
}
