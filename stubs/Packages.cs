// Stand-in for the Unity engine's UI, audio mixer, scene manager and event namespaces, and for the
// TextMeshPro, Cinemachine and Input System packages: the members that the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}

namespace UnityEngine.EventSystems
{
    // Only here so that the namespace exists; no pointer events are routed.
    public class EventSystem : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        private readonly Dictionary<string, float> values = new Dictionary<string, float>();

        /// <summary>
        /// Any name is stored and true returned, whereas Unity returns false when the mixer exposes
        /// no parameter by that name.
        /// </summary>
        public bool SetFloat(string name, float value)
        {
            values[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value) => values.TryGetValue(name, out value);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public enum LoadSceneMode
    {
        Single,
    }

    public static class SceneManager
    {
        private static Scene activeScene;

        // Raised while the scene is built: whoever builds a scene by that name makes its objects.
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => activeScene;

        public static void LoadScene(string sceneName)
        {
            Host.Remove(Host.objects.ToList());
            activeScene = new Scene { name = sceneName };
            Host.Load(() => sceneLoaded?.Invoke(activeScene, LoadSceneMode.Single));
        }
    }
}

namespace UnityEngine.InputSystem
{
    public class InputAction
    {
        private static readonly List<InputAction> enabledActions = new List<InputAction>();
        private readonly string binding;
        private float value;

        /// <summary>
        /// The name is ignored here, unlike Unity, which keeps it as the action's name.
        /// </summary>
        public InputAction(string name = null, string binding = null) => this.binding = binding;

        public event Action<CallbackContext> performed;

        public struct CallbackContext
        {
        }

        public void Enable()
        {
            if (!enabledActions.Contains(this))
            {
                enabledActions.Add(this);
            }
        }

        public void Disable()
        {
            enabledActions.Remove(this);
            value = 0;
        }

        public T ReadValue<T>() where T : struct => (T)(object)value;

        // The host's part: the player presses or releases a control, such as "<Keyboard>/g".
        public static void Press(string path)
        {
            foreach (InputAction action in enabledActions.Where(a => a.binding == path).ToList())
            {
                action.value = 1;
                try
                {
                    action.performed?.Invoke(default);
                }
                catch (Exception e)
                {
                    Host.Log(e);
                }
            }
        }

        public static void Release(string path) => enabledActions.Where(a => a.binding == path).ToList().ForEach(a => a.value = 0);
    }

    public class Vector2Control
    {
        public Vector2 value;
        public Vector2 ReadValue() => value;
    }

    public class Mouse
    {
        public static Mouse current { get; } = new Mouse();
        public Vector2Control position { get; } = new Vector2Control();
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour
    {
        public string text;
    }

    public class TMP_Dropdown : UnityEngine.MonoBehaviour
    {
        public List<string> options = new List<string>();
        public int value;

        public void ClearOptions() => options.Clear();
        public void AddOptions(List<string> options) => this.options.AddRange(options);

        // Nothing is drawn, so there is no caption to refresh.
        public void RefreshShownValue()
        {
        }
    }
}

namespace Cinemachine
{
    public class CinemachineFramingTransposer : UnityEngine.MonoBehaviour
    {
        public UnityEngine.Vector3 m_TrackedObjectOffset;
    }
}
