using System;
using Assets.Scripts.Enum;
using Assets.Scripts.View.Menu;

namespace Assets.Scripts.Model
{
    /// <summary>
    /// The scene loaded in each layer and the load flags of the garage and the level.
    /// </summary>
    public interface ISceneModel
    {
        bool GarageLoaded { get; }
        bool CarLoaded { get; set; }
        bool EnvironmentLoaded { get; set; }
        bool LevelLoading { get; set; }
        string LastEnvironment { get; set; }
        ShopType GarageShopType { get; set; }

        void LoadScene(string name, SceneLayer layer, bool activate = false, Action onLoaded = null);
        void Clear(SceneLayer layer);
    }
}
