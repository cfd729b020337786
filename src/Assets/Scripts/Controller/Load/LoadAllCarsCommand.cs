/*
 * Loads five car bundles synchronously from streaming assets, points each material at the shader
 * of the same name found in the running build, and stores each bundle in vehicleModel.BundleMap
 * under the path made from the bundle's own name. LoadCarCommand looks a car up by the path made
 * from the vehicle's name, so the two names must give the same path.
 */
using Assets.Scripts.Config;
using Assets.Scripts.Event;
using Assets.Scripts.Helpers;
using Assets.Scripts.Model;
using AssetBundles;
using strange.extensions.command.impl;
using UnityEngine;
using strange.extensions.context.api;
using Assets.Scripts.Enum;
using Assets.Scripts.Model.Vo;
using Assets.Scripts.Service.Ad.Interfaces;
using EVP;

namespace Assets.Scripts.Controller.Load
{
    public class LoadAllCarsCommand : EventCommand
    {
        [Inject(ContextKeys.CONTEXT_VIEW)]
        public GameObject contextView { get; set; }
        [Inject]
        public IVehicleModel vehicleModel { get; set; }
        [Inject]
        public ISceneModel sceneModel { get; set; }

        private Transform view;
        public override void Execute()
        {
            Retain();
            view = evt.data as Transform;

            var monoBehaviour = contextView.GetComponent<ContextView>();


            var loader = new AssetBundleLoader(monoBehaviour);
            string[] carNames = { "Armored", "Carrier", "MonsterNew", "Truck","Van",};
            for (int i = 0; i < carNames.Length; i++)
            {
                var bundle = loader.LoadBundleFromStreamingAssets(Utility.GetAssetBundlePath(carNames[i]));
                Material[] materials = bundle.LoadAllAssets<Material>();
                foreach (Material material in materials)
                {
                    string shaderName = material.shader.name;
                    // Shader.Find returns null when no shader of that name is available, and the
                    // material then keeps the shader it was loaded with.
                    Shader newShader = Shader.Find(shaderName);
                    if (newShader != null)
                    {
                        material.shader = newShader;
                    }
                }
                vehicleModel.BundleMap.Add(Utility.GetAssetBundlePath(bundle.name), bundle);
            }
            Release();
        }
    }
}
