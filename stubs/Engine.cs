// Stand-in for the Unity engine: time, sprites, animator, sound, camera, screen, cursor, resources
// and the application. Nothing is drawn or heard: each keeps only the state that the scripts set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1f;
    }

    public class Sprite : Object
    {
    }

    public class Texture2D : Object
    {
        /// <summary>
        /// The size is ignored in this stub, unlike Unity, which creates a texture of that width
        /// and height.
        /// </summary>
        public Texture2D(int width, int height)
        {
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public bool enabled = true;
    }

    public class Animator : Component
    {
        private static readonly Dictionary<int, string> names = new Dictionary<int, string>();
        private readonly Dictionary<int, bool> bools = new Dictionary<int, bool>();

        public static int StringToHash(string name)
        {
            int hash = name.Aggregate(17, (h, c) => unchecked(h * 31 + c));
            names[hash] = name;
            return hash;
        }

        public void SetBool(int id, bool value) => bools[id] = value;

        // The parameters that are on.
        public override string ToString() => string.Join(" ", bools.Where(b => b.Value).Select(b => names[b.Key]));
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public int timesPlayed { get; private set; }

        public void Play()
        {
            isPlaying = true;
            timesPlayed++;
        }
    }

    public static class Resources
    {
        // Loads what a Resources folder beside the program holds, by name without extension.
        public static T Load<T>(string path) where T : Object, new()
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            bool found = Directory.Exists(folder) && Directory.GetFiles(folder, path + ".*").Length > 0;
            return found ? new T { name = path } : null;
        }
    }

    public class Camera : Component
    {
        public float orthographicSize = 5f;

        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

        private float PixelsPerUnit => Screen.height / (2 * orthographicSize);
        private Vector3 ScreenCentre => new Vector3(Screen.width / 2f, Screen.height / 2f);

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 world = transform.position + (position - ScreenCentre) / PixelsPerUnit;
            world.z = transform.position.z;
            return new Ray(world, Vector3.forward);
        }

        /// <summary>
        /// Only an orthographic view is modelled here, while Unity's cameras can also use
        /// perspective.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position) => (position - transform.position) * PixelsPerUnit + ScreenCentre;
    }

    public enum CursorMode
    {
        Auto,
    }

    public static class Cursor
    {
        public static Texture2D current { get; private set; }

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) => current = texture;
    }

    public struct Resolution
    {
        public int width;
        public int height;
        public int refreshRate;

        public override string ToString() => $"{width} x {height} @ {refreshRate}Hz";
    }

    // A display whose modes are set here; nothing is shown.
    public static class Screen
    {
        /// <summary>
        /// A fixed list in this stub; Unity reports the modes that the display supports.
        /// </summary>
        public static Resolution[] resolutions =
        {
            new Resolution { width = 1280, height = 720, refreshRate = 60 },
            new Resolution { width = 1280, height = 720, refreshRate = 144 },
            new Resolution { width = 1920, height = 1080, refreshRate = 60 },
            new Resolution { width = 1920, height = 1080, refreshRate = 144 },
            new Resolution { width = 2560, height = 1440, refreshRate = 60 },
        };
        public static int width = 1920;
        public static int height = 1080;
        public static bool fullScreen;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>
        /// This stub only raises quitting and leaves the program running, whereas a Unity player
        /// also shuts down.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }
}
