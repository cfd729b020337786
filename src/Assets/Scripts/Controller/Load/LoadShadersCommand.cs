/*
 * Loads the "shaders" asset bundle from streaming assets in a coroutine on the context view,
 * keeping the command retained until the load finishes.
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
using Environment = Assets.Scripts.Model.Environment;

namespace Assets.Scripts.Controller.Load
{
    public class LoadShadersCommand : EventCommand
    {
        [Inject(ContextKeys.CONTEXT_VIEW)]
        public GameObject contextView { get; set; }
        public override void Execute()
        {
            Retain();

            var monoBehaviour = contextView.GetComponent<ContextView>();
            var path = Utility.GetAssetBundlePath("shaders");
            var loadData = new LoadData
            {
                Path = path
            };

            monoBehaviour.StartCoroutine(new AssetBundleLoader(monoBehaviour).LoadBundleFromStreamingAssetsAsync(loadData,OnLoadCompleted));

        }

        /// <summary>
        /// The callback only releases the command; the loaded bundle is not stored here.
        /// </summary>
        private void OnLoadCompleted(LoadData loadData)
        {
            Release();

        }
    }
}
