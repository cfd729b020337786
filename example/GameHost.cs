// The host's part (Unity is not here): registers what the Unity editor would hold — scenes,
// prefabs and bundles as blank placeholders carrying the project's own components — and loads Main.
using System.Collections.Generic;
using Assets.ScriptableObjects;
using Assets.Scripts.Bootstrap;
using Assets.Scripts.Config;
using Assets.Scripts.Entity;
using Assets.Scripts.View.Base;
using Assets.Scripts.View.Car;
using Assets.Scripts.View.End;
using Assets.Scripts.View.Game;
using Assets.Scripts.View.Menu.Garage;
using EVP;
using GhostCar;
using STVisual.Animation;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Registrations of the scenes, prefabs and bundles, wired as an editor would wire them.
    /// </summary>
    public static class GameHost
    {
        /// <summary>
        /// Each name becomes its own bundle through RegisterCar, holding a car prefab of the same
        /// name along with its materials.
        /// </summary>
        public static readonly string[] CarNames = { "Armored", "Carrier", "MonsterNew", "Truck", "Van" };

        /// <summary>
        /// Each entry becomes a scene of that name whose only object is an EnvironmentBootstrap
        /// root, also named after the environment.
        /// </summary>
        public static readonly string[] Environments = { "Desert", "Mountain" };

        /// <summary>
        /// Resets the engine, registers everything and starts loading the main scene.
        /// </summary>
        public static void Start(string saveFolder)
        {
            // Reset runs before the save folder and the registrations are set, so those are
            // applied to the reset host.
            EngineHost.Reset();
            // A null folder leaves the host's persistent data path as it was; Program passes null
            // when no argument is given.
            if (saveFolder != null)
            {
                EngineHost.PersistentDataPath = saveFolder;
            }
            Register();
            // Register must run first so the name Main resolves to BuildMain. The load is additive
            // and asynchronous, so Program steps the host once before it looks up Main's context.
            SceneManager.LoadSceneAsync("Main", LoadSceneMode.Additive);
        }

        /// <summary>
        /// Scenes are handed over as builder delegates and are not called here. The prefabs and car
        /// bundles, by contrast, are built right away by the calls below, so all of their objects
        /// exist once Register returns.
        /// </summary>
        public static void Register()
        {
            EngineHost.RegisterScene("Main", BuildMain);
            EngineHost.RegisterScene("Garage", BuildGarage);
            EngineHost.RegisterScene("LevelScene", BuildLevel);
            EngineHost.RegisterScene("Route", BuildRoute);
            foreach (var environment in Environments)
            {
                // The lambda captures the foreach variable, which C# gives a fresh copy on each
                // iteration, so Desert and Mountain each build a root with their own name.
                EngineHost.RegisterScene(environment, () => Make<EnvironmentBootstrap>(environment, null));
            }

            EngineHost.RegisterPrefab("GUI/Screens/FailScreen", FailScreen());
            EngineHost.RegisterPrefab("GUI/Screens/SuccessScreen", SuccessScreen());
            EngineHost.RegisterPrefab("GUI/Screens/HudScreen", HudScreen());
            // The three panels share one PanelView layout and differ only in their asset name and
            // path.
            foreach (var panel in new[] { "ConfirmPanel", "AlertPanel", "RewardPanel" })
            {
                EngineHost.RegisterPrefab("GUI/Screens/" + panel, Panel(panel));
            }

            // These two bundles are registered by name alone, with no assets passed.
            EngineHost.RegisterBundle("shaders");
            EngineHost.RegisterBundle("items");
            foreach (var carName in CarNames)
            {
                RegisterCar(carName);
            }
        }

        /// <summary>
        /// Creates separate scene roots: the MainBootstrap, a canvas carrying the screen manager,
        /// the level camera with its effect components, and a holder for the two collectible
        /// particle systems.
        /// </summary>
        private static void BuildMain()
        {
            Make<MainBootstrap>("Main", null);
            var canvas = new GameObject("Canvas");
            canvas.AddComponent<Canvas>();
            canvas.AddComponent<ScreenManagerView>();
            var camera = new GameObject("LevelCamera");
            // The MainCamera tag lets Camera.main find this camera.
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            camera.AddComponent<FailCameraController>();
            camera.AddComponent<PostProcessEffects>();
            camera.AddComponent<PhotoEffect>();
            var vfx = new GameObject("CollectibleVfx");
            // Both particle systems are children of the holder. They are wired into the view's
            // fields here, since no editor fills them in.
            var view = vfx.AddComponent<CollectibleVfxView>();
            view.CoinVfx = Make<ParticleSystem>("CoinVfx", vfx);
            view.FixItemVfx = Make<ParticleSystem>("FixItemVfx", vfx);
        }

        private static void BuildGarage()
        {
            // The camera and the stand are children of the bootstrap object, so the garage scene
            // has a single root.
            var root = Make<GarageBootstrap>("Garage", null).gameObject;
            Make<Camera>("GarageCamera", root);
            Make<Garage>("GarageStand", root);
        }

        /// <summary>
        /// Lays out a straight track along z. The start is at z 0, then come a coin at 20, a
        /// dropped coin at 30, a timer at 40, a fix item at 50, a checkpoint at 60 and the finish
        /// at 200. The fail plane sits at y -10.
        /// </summary>
        private static void BuildLevel()
        {
            var root = Make<LevelBootstrap>("LevelScene", null).gameObject;
            var level = new GameObject("Level");
            level.tag = "LevelRoot";
            level.transform.SetParent(root.transform);
            var startPoint = new GameObject("StartPoint").transform;
            startPoint.SetParent(level.transform);
            // The start point sits 1 unit above the origin, the same height as the pickups.
            startPoint.position = new Vector3(0, 1, 0);
            level.AddComponent<LevelView>().StartPoint = startPoint;
            Trigger<CoinView>("Coin", level, new Vector3(0, 1, 20));
            Trigger<DropCoinView>("DropCoin", level, new Vector3(0, 1, 30));
            Trigger<TimerPickUpView>("TimerPickUp", level, new Vector3(0, 1, 40));
            Trigger<FixItemView>("FixItem", level, new Vector3(0, 1, 50));
            Trigger<CheckPointViewView>("CheckPoint", level, new Vector3(0, 1, 60));
            Trigger<FailPlane>("FailPlane", level, new Vector3(0, -10, 0));
            Trigger<FinishPoint>("FinishPoint", level, new Vector3(0, 1, 200));
        }

        /// <summary>
        /// A level object on a trigger collider; the host reports the car's contact as OnTriggerEnter.
        /// </summary>
        private static void Trigger<T>(string name, GameObject level, Vector3 position) where T : Component
        {
            // Each level object gets its own child of Level with a trigger sphere, so contacts
            // raise trigger events rather than collisions.
            var trigger = Make<SphereCollider>(name, level);
            trigger.isTrigger = true;
            // This sets the world position; Level and its root stay at the origin, so it equals
            // the local position.
            trigger.transform.position = position;
            // T shares the collider's GameObject, which is what lets T receive that collider's
            // trigger callbacks.
            trigger.gameObject.AddComponent<T>();
        }

        private static void BuildRoute()
        {
            var root = Make<RouteBootstrap>("Route", null).gameObject;
            Make<Camera>("RouteCamera", root);
        }

        private static GameObject FailScreen()
        {
            var screen = EngineHost.CreateAsset("FailScreen");
            var view = screen.AddComponent<FailScreenView>();
            view.Icon = Make<Image>("Icon", screen);
            view.TitleLabel = Make<Text>("Title", screen);
            view.Panel = Make<RectTransform>("Panel", screen);
            return screen;
        }

        private static GameObject SuccessScreen()
        {
            var screen = EngineHost.CreateAsset("SuccessScreen");
            var view = screen.AddComponent<SuccessScreenView>();
            view.TimeLabel = Make<Text>("Time", screen);
            view.TitleLabel = Make<Text>("Title", screen);
            // The stars are created as roots and then moved under the screen by the loop below, so
            // all three end up as its children.
            view.Stars = new[] { new GameObject("Star1"), new GameObject("Star2"), new GameObject("Star3") };
            foreach (var star in view.Stars)
            {
                star.transform.SetParent(screen.transform);
            }
            // Each coin label pairs a CountingLabel with a Text on the same child object.
            view.CollectedCoinLabel = CountingLabel("CollectedCoin", screen);
            view.BonusCoinLabel = CountingLabel("BonusCoin", screen);
            view.TotalCoinLabel = CountingLabel("TotalCoin", screen);
            view.NoBonusColor = Color.red;
            // Buttons are stored in the order Retry, MainMenu, Share. The next-level button is
            // kept separately, as its GameObject rather than its Button.
            view.Buttons = new[] { Make<Button>("Retry", screen), Make<Button>("MainMenu", screen), Make<Button>("Share", screen) };
            view.NextLevelButton = Make<Button>("NextLevel", screen).gameObject;
            return screen;
        }

        private static CountingLabel CountingLabel(string name, GameObject parent)
        {
            var label = Make<CountingLabel>(name, parent);
            // The Text is added to the label's own object, so Label refers to a text component on
            // that same child.
            label.Label = label.gameObject.AddComponent<Text>();
            return label;
        }

        private static GameObject HudScreen()
        {
            var screen = EngineHost.CreateAsset("HudScreen");
            screen.AddComponent<HudScreenView>();
            // The left and right SteeringButtons are children of the Steering object, not of the
            // screen.
            var steering = Make<ButtonSteeringView>("Steering", screen);
            steering.leftButton = Make<SteeringButton>("Left", steering.gameObject);
            steering.rightButton = Make<SteeringButton>("Right", steering.gameObject);
            // The coin particle system and its controller view share one child object.
            Make<ParticleSystem>("CoinParticles", screen).gameObject.AddComponent<CoinParticlesControllerView>();
            return screen;
        }

        private static GameObject Panel(string name)
        {
            // Serves the confirm, alert and reward panels alike; each call builds a separate asset
            // with its own children.
            var panel = EngineHost.CreateAsset(name);
            var view = panel.AddComponent<PanelView>();
            view.TitleLabel = Make<Text>("Title", panel);
            view.DescriptionLabel = Make<Text>("Description", panel);
            view.ButtonLabel = Make<Text>("ConfirmLabel", panel);
            view.CancelButtonLabel = Make<Text>("CancelLabel", panel);
            view.Icon = Make<Image>("Icon", panel);
            return panel;
        }

        /// <summary>
        /// One bundle per car: the car prefab named like the car, and the car's materials.
        /// </summary>
        private static void RegisterCar(string carName)
        {
            // There are three materials. Paint uses Custom/VehiclePaint and goes to the colour
            // controller. Body uses Standard with a 4 by 4 texture and sits on the car's own
            // renderer. Decal uses Standard and is shared by all six decal parts. All three
            // materials go into the car's bundle at the end.
            var paint = new Material(Shader.Find("Custom/VehiclePaint"));
            var body = new Material(Shader.Find("Standard")) { mainTexture = new Texture2D(4, 4) };
            var decal = new Material(Shader.Find("Standard"));

            var car = EngineHost.CreateAsset(carName);
            car.tag = GameConfig.PlayerTag;
            car.AddComponent<SphereCollider>();
            car.AddComponent<MeshRenderer>().sharedMaterial = body;
            var rigidbody = car.AddComponent<Rigidbody>();
            var controller = car.AddComponent<VehicleController>();
            var audio = car.AddComponent<VehicleAudio>();
            audio.newEngineSound.engineSource = car.AddComponent<AudioSource>();
            car.AddComponent<GhostCarView>();

            var colors = car.AddComponent<VehicleColorController>();
            colors.colorMaterial = paint;
            colors.Colors = new List<VehicleColor> { PaintColor("white", 0, 0, 1, 1), PaintColor("red", 0, 1, 0.8f, 1), PaintColor("blue", 0.6f, 1, 0.7f, 1) };
            // The default is the first preset, white (hue 0, saturation 0, brightness 1), so the
            // list must be filled before this line reads Colors[0].
            colors.defaultColor = colors.Colors[0];

            var decals = car.AddComponent<VehicleDecalController>();
            decals.Roof = Part("Roof", car, decal);
            decals.Hood = Part("Hood", car, decal);
            decals.MudGuardFL = Part("MudGuardFL", car, decal);
            decals.MudGuardFR = Part("MudGuardFR", car, decal);
            decals.DoorL = Part("DoorL", car, decal);
            decals.DoorR = Part("DoorR", car, decal);
            decals.Vinyls = new List<VehicleVinyl>();
            // Adds one vinyl per value of VehicleVinylCategories, with "Vinyl" plus the value's
            // name as its id. Each sprite covers the whole 8 by 8 texture, with its pivot at the
            // centre.
            foreach (VehicleVinylCategories category in System.Enum.GetValues(typeof(VehicleVinylCategories)))
            {
                var texture = new Texture2D(8, 8) { name = "Vinyl" + category };
                var sprite = Sprite.Create(texture, new Rect(0, 0, 8, 8), new Vector2(0.5f, 0.5f));
                decals.Vinyls.Add(new VehicleVinyl { id = "Vinyl" + category, sprite = sprite });
            }

            var exhaust = Make<CarExhaustControllerView>("Exhaust", car);
            exhaust.particles = new List<ParticleSystem> { Make<ParticleSystem>("Flame", exhaust.gameObject) };
            exhaust.gameObject.AddComponent<AudioSource>();
            // The exhaust object carries two audio sources next to its Flame particle child.
            exhaust.gameObject.AddComponent<AudioSource>();

            var explosion = car.AddComponent<VehicleExplosionView>();
            explosion.vehicleController = controller;
            explosion.mRigidBody = rigidbody;
            explosion.ExplosionParticleRig = Make<ParticleSystem>("ExplosionRig", car).gameObject;
            // The explosion rig starts inactive.
            explosion.ExplosionParticleRig.SetActive(false);
            explosion.Tyres = new GameObject[4];
            // Four tyres, each paired with a wheel collider at the same local position. i % 2
            // picks the side (even at x -1, odd at x 1), and i < 2 picks the front (z 1.5) over
            // the back (z -1.5). So tyre 0 sits at (-1, 0, 1.5) and tyre 3 at (1, 0, -1.5).
            for (int i = 0; i < 4; i++)
            {
                var tyre = Make<SphereCollider>("Tyre" + i, car);
                // Tyre colliders start disabled and their rigidbodies kinematic, so in this state
                // they neither collide nor move under physics.
                tyre.enabled = false;
                tyre.gameObject.AddComponent<Rigidbody>().isKinematic = true;
                tyre.transform.localPosition = new Vector3(i % 2 == 0 ? -1 : 1, 0, i < 2 ? 1.5f : -1.5f);
                explosion.Tyres[i] = tyre.gameObject;
                // The WheelCollider is a separate child, not the tyre object itself, placed at the
                // tyre's position.
                Make<WheelCollider>("Wheel" + i, car).transform.localPosition = tyre.transform.localPosition;
            }

            // The bundle is named like the car and holds the prefab plus its three materials.
            EngineHost.RegisterBundle(carName, car, paint, body, decal);
        }

        private static GameObject Part(string name, GameObject car, Material material)
        {
            // Returns the GameObject rather than the renderer, because the decal controller's part
            // fields take GameObjects.
            var part = Make<MeshRenderer>(name, car);
            part.sharedMaterial = material;
            return part.gameObject;
        }

        private static VehicleColor PaintColor(string id, float hue, float saturation, float brightness, float contrast)
        {
            // Created with CreateInstance, since ScriptableObjects are not made with new.
            var color = ScriptableObject.CreateInstance<VehicleColor>();
            color.id = id;
            color.hue = hue;
            color.saturation = saturation;
            color.brightness = brightness;
            color.contrast = contrast;
            return color;
        }

        /// <summary>
        /// A child object (or a root when parent is null) carrying one component.
        /// </summary>
        private static T Make<T>(string name, GameObject parent) where T : Component
        {
            var gameObject = new GameObject(name);
            if (parent != null)
            {
                gameObject.transform.SetParent(parent.transform);
            }
            // GetComponent is tried first, so a component type the fresh object already has is
            // returned rather than added a second time; otherwise the component is added.
            return gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
        }
    }
}
