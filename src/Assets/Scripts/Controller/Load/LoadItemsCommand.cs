/*
 * Loads the "items" asset bundle from streaming assets in a coroutine run on the context view. The
 * command stays retained until the load callback stores the bundle in a static field, shared by
 * all instances and replaced by each load, and releases it.
 */
using System.IO;
using Assets.Scripts.Config;
using Assets.Scripts.Helpers;
using Assets.Scripts.Model;
using AssetBundles;
using strange.extensions.command.impl;
using UnityEngine;
using strange.extensions.context.api;
using Assets.Scripts.Service.Ad.Interfaces;
using UnityEngine.Rendering;
using Environment = Assets.Scripts.Model.Environment;

namespace Assets.Scripts.Controller.Load
{
    public class LoadItemsCommand : EventCommand
    {
        [Inject(ContextKeys.CONTEXT_VIEW)]
        public GameObject contextView { get; set; }

        private static AssetBundle _assetBundle;
        public override void Execute()
        {
            Retain();
            var monoBehaviour = contextView.GetComponent<ContextView>();

           var path = Utility.GetAssetBundlePath("items");
            var loadData = new LoadData
            {
                Path = path
            };

            // Execute returns before the bundle is ready; OnLoadCompleted finishes the command.
            monoBehaviour.StartCoroutine(new AssetBundleLoader(monoBehaviour).LoadBundleFromStreamingAssetsAsync(loadData, OnLoadCompleted));

        }

        private void OnLoadCompleted(LoadData loadData)
        {
            _assetBundle = loadData.Bundle;
            Release();

        }
    }
}
