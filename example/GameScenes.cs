// The host's part of the stand-in engine: it builds the scenes that the game loads, as the scene
// files would (scene files are not written): objects, the game's own components, their serialized
// fields. A level's ground lies at y = 0 and Timmy runs towards +x.
using System.Collections.Generic;
using Cinemachine;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class GameScenes
{
    // The mixer is an asset: it outlives the scenes.
    public static readonly AudioMixer Mixer = new AudioMixer { name = "Mixer" };

    public static void Register()
    {
        // Builds each scene's objects whenever a scene of that name loads, so this must be
        // registered before the first load.
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            switch (scene.name)
            {
                case Harmony.Scenes.MainMenu: MainMenu(); break;
                case Harmony.Scenes.Level2: Level(); break;
                case Harmony.Scenes.Credits: Credits(); break;
                // Any other name loads an empty scene.
                default: System.Console.WriteLine("no scene named " + scene.name); break;
            }
        };
    }

    /// <summary>
    /// The parent is set first, then the position; z is always 0.
    /// </summary>
    private static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.parent = parent?.transform;
        gameObject.transform.position = new Vector3(x, y);
        return gameObject;
    }

    /// <summary>
    /// Fields come as name, value pairs, set by reflection on the component or a base class; a
    /// misspelt name throws MissingFieldException.
    /// </summary>
    private static T Add<T>(GameObject gameObject, params object[] fields) where T : Component, new()
    {
        T component = gameObject.AddComponent<T>();
        for (int i = 0; i < fields.Length; i += 2)
        {
            Host.Set(component, (string)fields[i], fields[i + 1]);
        }
        return component;
    }

    /// <summary>
    /// x and y are the box's centre, so the level's Ground box at (15, -1), 50 by 2, spans x -10 to
    /// 40 with its top at y 0.
    /// </summary>
    private static GameObject Box(string name, float x, float y, float width, float height, bool trigger = false, string layer = "Ground")
    {
        GameObject gameObject = Make(name, x, y);
        gameObject.layer = LayerMask.NameToLayer(layer);
        Add<BoxCollider2D>(gameObject, "isTrigger", trigger, "size", new Vector2(width, height));
        return gameObject;
    }

    /// <summary>
    /// The edge's object sits at the origin, so its points are world coordinates.
    /// </summary>
    private static void Edge(string name, float x1, float y1, float x2, float y2) =>
        Add<EdgeCollider2D>(Make(name), "points", new[] { new Vector2(x1, y1), new Vector2(x2, y2) });

    private static GameObject UiButton(string name, Sprite sprite)
    {
        GameObject button = Make(name);
        Add<Button>(button);
        Add<Image>(button, "sprite", sprite);
        return button;
    }

    private static Sprite Sprite(string name) => new Sprite { name = name };
    private static InputAction Key(string path) => new InputAction(binding: path);

    /// <summary>
    /// The settings window gets its components while active and is then hidden; the main menu keeps
    /// a reference to it.
    /// </summary>
    private static void MainMenu()
    {
        Add<SceneLoader>(Make("SceneLoader"));
        GameObject settings = Make("SettingsWindow");
        TMP_Dropdown dropdown = Add<TMP_Dropdown>(Make("ResolutionDropdown", parent: settings));
        Add<SettingsMenu>(settings, "audioMixer", Mixer, "resolutionDropdown", dropdown);
        settings.SetActive(false);
        Add<MainMenu>(Make("MainMenu"), "audioMixer", Mixer, "levelToLoad", Harmony.Scenes.Level2, "settingsWindow", settings);
    }

    private static void Credits()
    {
        Add<SceneLoader>(Make("SceneLoader"));
        Add<Credits>(Make("Credits"));
    }

    private static void Level()
    {
        Add<SceneLoader>(Make("SceneLoader"));
        GameObject camera = Make("Main Camera");
        // From here, with orthographic size 5 on a 1920x1080 screen, the camera sees x from about
        // 16.1 to 33.9 and y from -3 to 7, the stretch with the trap and the wolf.
        camera.transform.position = new Vector3(25, 2, -10);
        // Camera.main finds the camera by this tag.
        camera.tag = "MainCamera";
        Add<Camera>(camera);
        Add<CinemachineFramingTransposer>(Make("CMvcam1"));
        // Timmy publishes its death and Water listens for state changes through these two channel
        // objects, which get their tags here.
        Add<TimmyDeathEventChannel>(Make("DeathEventChannel")).gameObject.tag = Harmony.Tags.DeathEventChannel;
        Add<WaterStateChangedEventChannel>(Make("WaterEventChannel")).gameObject.tag = Harmony.Tags.WaterEventChannel;

        // The ground, a ceiling over the bear trap and the sleeping wolf, a hill, a shelf under an
        // overhang, a pool, a ledge.
        Box("Ground", 15, -1, 50, 2);
        // Spans x 15 to 30, with its underside at y 5, above the trap and the wolf.
        Box("Ceiling", 22.5f, 5.5f, 15, 1);
        // The hill: a slope up from x 30 to 31, a one-unit block to x 32, then a slope down to x
        // 33.
        Edge("SlopeUp", 30, 0, 31, 1);
        Box("HillTop", 31.5f, 0.5f, 1, 1);
        Edge("SlopeDown", 32, 1, 33, 0);
        // The shelf's top is at y 2.8, where the bottom of the crate, a 1-unit box centred at 3.3,
        // rests.
        Box("Shelf", 35, 2.7f, 2, 0.2f);
        // The overhang's underside at y 4.4 leaves 0.6 units above the crate's top at 3.8.
        Box("Overhang", 35, 4.5f, 2, 0.2f);
        // The ground stops at x 40. The pool floor spans x 40 to 42 at y -3 to -2, and the ground
        // resumes from x 42 to 46, so the water box between them, y -2 to 0, is flush with the
        // ground.
        Box("PoolFloor", 41, -2.5f, 2, 1);
        Box("GroundAfterWater", 44, -1, 4, 2);
        // Spans x 47 to 55, with its top at y 4.
        Box("UpperFloor", 51, 2, 8, 4);

        // Centred at y 1 with a height of 2, Timmy's feet touch the ground at y 0; the Timmy layer
        // keeps its own collider out of its ground ray.
        GameObject timmy = Box("Timmy", 0, 1, 1, 2, layer: "Timmy");
        timmy.tag = Harmony.Tags.Timmy;
        // Left at its default gravity scale, which Timmy reads in Start as the value to restore
        // after an elevator ride.
        Add<Rigidbody2D>(timmy);
        Add<SpriteRenderer>(timmy, "sprite", Sprite("timmy"));
        // Timmy's animator field is not set here; Timmy takes this component in Start.
        Add<Animator>(timmy);
        Add<Timmy>(timmy);

        // A trigger from x 4 to 6, up to y 3.
        GameObject bushes = Box("Bushes", 5, 1.5f, 2, 3, trigger: true, layer: "Vegetation");
        Add<AudioSource>(bushes);
        Add<Bushes>(bushes);

        // The campfire's trigger is on the Clickable layer; its fire sprite is on a child at the
        // same place.
        GameObject campfire = Box("Campfire", 11, 0.5f, 1, 1, trigger: true, layer: "Clickable");
        Add<SpriteRenderer>(Make("fire", 11, 0.5f, campfire), "sprite", Sprite("fire"));
        Add<Campfire>(campfire);

        // Not a trigger: a solid half-unit block centred at x 20.
        GameObject trap = Box("BearTrap", 20, 0.25f, 0.5f, 0.5f);
        Add<SpriteRenderer>(trap, "sprite", Sprite("bear_trap_open"));
        Add<BearTrap>(trap, "closedSprite", Sprite("bear_trap_closed"));

        GameObject wolf = Make("Wolf", 25, 0.5f);
        wolf.layer = LayerMask.NameToLayer("Enemy");
        Add<CapsuleCollider2D>(wolf, "size", new Vector2(2, 1));
        // A gravity scale of 0 keeps the wolf from falling; its capsule already reaches down to
        // the ground at y 0.
        Add<Rigidbody2D>(wolf, "gravityScale", 0f);
        Add<SpriteRenderer>(wolf, "sprite", Sprite("wolf_sleeping"));
        Add<AudioSource>(wolf);
        // The Animator is added inline and passed as the wolf's animator field.
        Add<Wolf>(wolf, "wolfSleeping", Sprite("wolf_sleeping"), "wolfAwake", Sprite("wolf_awake"), "animator", Add<Animator>(wolf));
        // The sensor zone spans x 38.5 to 39.5, just before the pool, and refers to the wolf
        // object.
        Add<WolfEvent>(Box("WolfEventZone", 39, 2, 1, 4, trigger: true, layer: "Sensor"), "wolf", wolf);

        GameObject crate = Box("Crate", 35, 3.3f, 1, 1, layer: "Draggable");
        Add<Rigidbody2D>(crate);

        // The water starts as a trigger on the Water layer; freezing turns it into a solid on the
        // Ice layer.
        Add<Water>(Box("Water", 41, -1, 2, 2, trigger: true, layer: "Water"));

        // A trigger zone from y 0 to 2 at x 46.5; the two empty objects below mark the ride's ends
        // at y 5.2 and 0.
        GameObject elevator = Box("Elevator", 46.5f, 1, 1, 2, trigger: true, layer: "Default");
        GameObject top = Make("ElevatorTop", 46.5f, 5.2f);
        GameObject bottom = Make("ElevatorBottom", 46.5f, 0);
        Add<Elevator>(elevator, "upPosition", top, "downPosition", bottom);
        // Each arrow is a small clickable box, tagged for its direction and parented under the
        // elevator.
        foreach (var (name, tag, y) in new[] { ("arrowUp", Harmony.Tags.UpArrow, 3.3f), ("arrowDown", Harmony.Tags.DownArrow, 2.5f) })
        {
            GameObject arrow = Box(name, 46.5f, y, 0.6f, 0.6f, layer: "Clickable");
            arrow.transform.parent = elevator.transform;
            arrow.tag = tag;
            Add<ArrowKey>(arrow);
        }

        // The interface: buttons, achievement display, pause panel, mouse.
        Sprite up = Sprite("button_up"), down = Sprite("button_down");
        GameObject gravityButton = UiButton("GravityButton", up);
        Add<Gravity>(gravityButton, "gravityKey", Key("<Keyboard>/g"));
        // Both buttons start with the up sprite; each sprite-change script gets the button's Image
        // and both sprites.
        Add<GravityButtonSpriteChange>(gravityButton, "image", gravityButton.GetComponent<Image>(), "Up", up, "Down", down);
        GameObject waterButton = UiButton("WaterButton", up);
        // Keys: g for gravity, t for water temperature, r for restart.
        Add<Temperature>(waterButton, "temperatureKey", Key("<Keyboard>/t"));
        Add<WaterButtonSpriteChange>(waterButton, "image", waterButton.GetComponent<Image>(), "Up", up, "Down", down);
        GameObject display = Make("Achievement");
        Add<TextMeshProUGUI>(Make("AchievementText", parent: display));
        Add<Image>(Make("AchievementImage", parent: display));
        Add<Achievements>(Make("Achievements"));
        GameObject panel = Make("PausePanel");
        Add<PanelHandler>(panel);
        panel.SetActive(false);
        Add<Pause>(Make("PauseButton"), "pauseMenuUI", panel);
        Add<RestartScene>(Make("RestartButton"), "restartKey", Key("<Keyboard>/r"));
        // The scene's drag speed: at the default 100 a fixed step would carry the crate past the pointer.
        Add<MouseInput>(Make("MouseInput"), "mouseDragPhysicsSpeed", 20f,
            "normalArrow", new Texture2D(32, 32) { name = "normal" },
            "clickableArrow", new Texture2D(32, 32) { name = "clickable" },
            "draggableArrow", new Texture2D(32, 32) { name = "draggable" },
            "mouseHover", Key("<Mouse>/position"), "mouseClick", Key("<Mouse>/leftButton"));
    }
}
