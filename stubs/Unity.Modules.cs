// Stand-in for Unity's engine modules (UnityEngine, UnityEngine.AI, UnityEngine.UI, UnityEngine.SceneManagement):
// physics of sphere colliders and rays, navigation in straight lines, animator flags, audio (a device: a played
// clip is logged by name), UI texts and images, time, input, the log, PlayerPrefs and scene loading.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1920 by 1080 in this stub, unlike Unity, which reports the real screen or
        /// window size.
        /// </summary>
        public static int width => 1920;
        public static int height => 1080;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Input
    {
        private static bool _pressed, _wasPressed, _down, _up;

        public static Vector3 mousePosition { get; private set; }

        /// <summary>
        /// Only button 0 is ever reported pressed in this stub, unlike Unity, which tracks each
        /// mouse button.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && _down;

        public static bool GetMouseButtonUp(int button) => button == 0 && _up;

        // Stand-in only: the host places the mouse and holds or releases its button; the next frame sees the edges.
        public static void SetMouse(Vector3 position, bool pressed)
        {
            mousePosition = position;
            _pressed = pressed;
        }

        internal static void NextFrame()
        {
            _down = _pressed && !_wasPressed;
            _up = !_pressed && _wasPressed;
            _wasPressed = _pressed;
        }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> _prefs = new Dictionary<string, object>();

        // Stand-in only: the file that Save writes and that UseFile reads.
        public static string FilePath { get; private set; }

        public static int GetInt(string key, int defaultValue = 0) => _prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => _prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => _prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => _prefs[key] = value;
        public static void SetFloat(string key, float value) => _prefs[key] = value;
        public static void SetString(string key, string value) => _prefs[key] = value;
        public static bool HasKey(string key) => _prefs.ContainsKey(key);
        public static void DeleteAll() => _prefs.Clear();

        /// <summary>
        /// Writes only after UseFile has set a path in this stub, unlike Unity, which stores the
        /// prefs in the platform's own storage.
        /// </summary>
        public static void Save()
        {
            if (FilePath != null)
            {
                File.WriteAllLines(FilePath, _prefs.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + "\t" + Kind(p.Value) + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
            }
        }

        // Stand-in only: reads the prefs saved in a file, if it exists, and saves there from now on.
        public static void UseFile(string path)
        {
            FilePath = path;
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string[] f in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(f => f.Length == 3))
            {
                _prefs[f[0]] = f[1] == "int" ? int.Parse(f[2], CultureInfo.InvariantCulture)
                    : f[1] == "float" ? float.Parse(f[2], CultureInfo.InvariantCulture) : (object)f[2];
            }
        }

        // Stand-in only: every pref, for the host's listing.
        public static IEnumerable<KeyValuePair<string, object>> All => _prefs.OrderBy(p => p.Key, StringComparer.Ordinal);

        private static string Kind(object v) => v is int ? "int" : v is float ? "float" : "string";
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            float best = float.MaxValue;
            // This stub hits only sphere colliders that are enabled and active on their own
            // object, unlike Unity, which tests every collider type and checks activeness through
            // the hierarchy.
            foreach (SphereCollider c in Engine.Components<SphereCollider>().Where(c => c.enabled && c.gameObject.activeSelf && (layerMask & (1 << c.gameObject.layer)) != 0))
            {
                Vector3 toCentre = c.transform.position - ray.origin;
                float along = Vector3.Dot(toCentre, ray.direction);
                float miss2 = Vector3.Dot(toCentre, toCentre) - along * along;
                float r2 = c.radius * c.radius;
                if (miss2 > r2)
                {
                    continue;
                }
                float half = (float)Math.Sqrt(r2 - miss2);
                float d = along - half >= 0 ? along - half : along + half;
                if (d >= 0 && d <= maxDistance && d < best)
                {
                    best = d;
                    hitInfo = new RaycastHit { collider = c };
                }
            }
            return best != float.MaxValue;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// This stub ignores the screen position and always aims the ray along the camera's
        /// forward, unlike Unity, which casts through the given point.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, transform.forward);
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> _bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => _bools[name] = value;

        public bool GetBool(string name) => _bools.TryGetValue(name, out bool v) && v;
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }

        /// <summary>
        /// This stub only logs the clip name, unlike Unity, which plays the sound.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
            Debug.Log("Sound: " + (clip == null ? "(no clip)" : clip.name) + (loop ? " (loop)" : ""));
        }

        public void Stop() => isPlaying = false;
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        private Vector3? _destination;

        public float speed { get; set; } = 3.5f;

        /// <summary>
        /// This stub always returns true and walks straight at the target with no navmesh path,
        /// unlike Unity.
        /// </summary>
        public bool SetDestination(Vector3 target)
        {
            _destination = target;
            return true;
        }

        internal void Move(float deltaTime)
        {
            if (_destination == null)
            {
                return;
            }
            Vector3 way = _destination.Value - transform.position;
            float step = speed * deltaTime;
            transform.position = way.magnitude <= step ? _destination.Value : transform.position + way.normalized * step;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
        public Material material { get; set; }
        public float fillAmount { get; set; } = 1f;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        private static string _pending;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(string sceneName) => _pending = sceneName;

        internal static void LoadPending()
        {
            if (_pending == null)
            {
                return;
            }
            string name = _pending;
            _pending = null;
            Engine.UnloadScene();
            sceneLoaded?.Invoke(new Scene { name = name }, LoadSceneMode.Single);
        }
    }
}
