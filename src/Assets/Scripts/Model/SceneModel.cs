using System;
using System.Collections.Generic;
using Assets.Scripts.Enum;
using Assets.Scripts.View.Menu;
using UnityEngine.SceneManagement;

namespace Assets.Scripts.Model
{
    /// <summary>
    /// Holds one additively loaded scene per layer, and the load flags of the garage and the level.
    /// </summary>
    public class SceneModel : ISceneModel
    {
        private readonly Dictionary<SceneLayer, string> _scenes = new Dictionary<SceneLayer, string>();

        public bool CarLoaded { get; set; }
        public bool EnvironmentLoaded { get; set; }
        public bool LevelLoading { get; set; }
        public string LastEnvironment { get; set; }
        public ShopType GarageShopType { get; set; }

        public bool GarageLoaded
        {
            get
            {
                string middle;
                return _scenes.TryGetValue(SceneLayer.Middle, out middle) && middle == "Garage";
            }
        }

        /// <summary>
        /// Replaces the layer's scene with the named one, loaded additively. When the load is done
        /// the scene becomes the active one if asked, then onLoaded runs.
        /// </summary>
        public void LoadScene(string name, SceneLayer layer, bool activate = false, Action onLoaded = null)
        {
            Clear(layer);
            _scenes[layer] = name;
            var operation = SceneManager.LoadSceneAsync(name, LoadSceneMode.Additive);
            operation.completed += loaded =>
            {
                if (activate)
                {
                    SceneManager.SetActiveScene(SceneManager.GetSceneByName(name));
                }
                if (onLoaded != null)
                {
                    onLoaded();
                }
            };
        }

        public void Clear(SceneLayer layer)
        {
            string current;
            if (_scenes.TryGetValue(layer, out current))
            {
                SceneManager.UnloadSceneAsync(current);
                _scenes.Remove(layer);
            }
        }
    }
}
