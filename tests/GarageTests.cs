/*
 * Checks garage events on a booted game. Reloading the garage keeps the loaded garage and car,
 * while VehicleChanged spawns the chosen car. Paint preview tweens the material brightness, and
 * ending it restores the saved colour. Vinyl preview shows a sprite on its car part, ending it
 * shows the saved set, and picking a vinyl category focuses the camera on that part. ChangeColor
 * logs a warning when the car has no renderer.
 */
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.View.Car;
using Assets.Scripts.View.Menu;
using Assets.Scripts.View.Menu.Garage;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class GarageTests : GameTest
    {
        [Fact]
        public void LoadGarageKeepsLoadedGarageAndVehicleChangedReloadsCar()
        {
            Boot();
            var vehicleModel = Get<IVehicleModel>();
            var car = vehicleModel.Vehicle;
            // Passing ShopType.Upgrade sets the shop type, and the later LoadGarage with no data
            // sets it back to Car.
            Dispatch(GameEvent.LoadGarage, ShopType.Upgrade);
            Assert.Equal(ShopType.Upgrade, Get<ISceneModel>().GarageShopType);
            Dispatch(GameEvent.LoadGarage);
            Run(0.5f);
            Assert.Equal(ShopType.Car, Get<ISceneModel>().GarageShopType);
            Assert.Equal(GameElement.GarageScreen, Get<IScreenModel>().Current);
            // The car object is the same one, so the garage that was already loaded was not
            // rebuilt.
            Assert.Same(car, vehicleModel.Vehicle);
            var oldPaint = car.GetComponent<VehicleColorController>().colorMaterial;
            // Id 3 loads a Truck clone. Painting it must not touch the old car's material, whose
            // brightness must stay at 1.
            vehicleModel.SetById(3);
            Dispatch(GameEvent.VehicleChanged);
            Assert.Equal("Truck(Clone)", vehicleModel.Vehicle.name);
            Dispatch(PaintShopEvent.ChangeColor, vehicleModel.Vehicle.GetComponent<VehicleColorController>().Colors[1]);
            Run(1);
            Assert.Equal(1, oldPaint.GetFloat("_Brightness"));
        }

        [Fact]
        public void LoadGarageFromLevelResetsFlagsAndReloadsGarage()
        {
            PlayLevel();
            Get<IGameModel>().LastCheckPoint = new GameObject("CheckPoint");
            Dispatch(GameEvent.LoadGarage);
            // Leaving a level clears the environment flags and the checkpoint at once, before any
            // frame runs. After 0.5 s the desert is gone and the car sits on the garage stand.
            Assert.False(Get<ISceneModel>().EnvironmentLoaded);
            Assert.Equal(string.Empty, Get<ISceneModel>().LastEnvironment);
            Assert.Null(Get<IGameModel>().LastCheckPoint);
            Run(0.5f);
            Assert.Null(GameObject.Find("Desert"));
            Assert.Equal("GarageStand", Get<IVehicleModel>().Vehicle.transform.parent.name);
        }

        [Fact]
        public void PaintPreviewTweensAndEndPreviewPutsSavedColourBack()
        {
            Boot();
            var colors = Get<IVehicleModel>().Vehicle.GetComponent<VehicleColorController>();
            var paint = colors.colorMaterial;
            // The saved colour is blue. Previewing Colors[1] tweens towards 0.8, sitting between
            // after 0.1 s. Ending the preview sets 0.7, the saved blue, at once, and ChangeColor
            // to Colors[0] tweens to 1.
            Get<IPlayerModel>().GetVehicleById(1).Color = "blue";
            Dispatch(PaintShopEvent.PreviewColor, colors.Colors[1]);
            Run(0.1f);
            Assert.InRange(paint.GetFloat("_Brightness"), 0.81f, 0.99f);
            Run(1);
            Assert.Equal(0.8f, paint.GetFloat("_Brightness"));
            Dispatch(PaintShopEvent.EndPreviewColor);
            Assert.Equal(0.7f, paint.GetFloat("_Brightness"));
            Dispatch(PaintShopEvent.ChangeColor, colors.Colors[0]);
            Run(1);
            Assert.Equal(1, paint.GetFloat("_Brightness"));
        }

        [Fact]
        public void VinylPreviewShowsOnItsPartAndEndPreviewShowsSaved()
        {
            Boot();
            var decals = Get<IVehicleModel>().Vehicle.GetComponent<VehicleDecalController>();
            object focus = null;
            Get<IEventDispatcher>().AddListener(GameEvent.CameraFocus, evt => focus = evt.data);
            var doorVinyl = decals.GetItem("VinylDoorL");
            // Previewing on DoorL must put the vinyl's texture on the door's material at once,
            // without stepping any frames.
            Dispatch(VinylShopEvent.PreviewVinyl, new VehicleVinylItem { sprite = doorVinyl.sprite, category = VehicleVinylCategories.DoorL });
            Assert.Same(doorVinyl.sprite.texture, decals.DoorL.GetComponent<Renderer>().material.mainTexture);
            // The roof vinyl enters the save only now, so ending the preview must show the saved
            // roof and hide the previewed door.
            Get<IPlayerModel>().GetVehicleById(1).Vinyls[VehicleVinylCategories.Roof] = "VinylRoof";
            Dispatch(VinylShopEvent.EndPreviewVinyl);
            Assert.Same(decals.GetItem("VinylRoof").sprite.texture, decals.Roof.GetComponent<Renderer>().material.mainTexture);
            Assert.False(decals.DoorL.activeSelf);
            // Selecting a category is expected to dispatch CameraFocus with that part's object as
            // data.
            Dispatch(VinylShopEvent.OnCategorySelect, VehicleVinylCategories.DoorL);
            Assert.Same(decals.DoorL, focus);
        }

        [Fact]
        public void ChangeColorWarnsWithoutRenderer()
        {
            Boot();
            // Destroying every MeshRenderer on the car makes ChangeColor take its warning path.
            foreach (var renderer in Get<IVehicleModel>().Vehicle.GetComponentsInChildren<MeshRenderer>())
            {
                Object.DestroyImmediate(renderer);
            }
            Dispatch(GameEvent.ChangeColor);
            Assert.Contains("Renderer null on ChangeColorCommand!", Output.ToString());
        }
    }
}
