// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): a destroyed object compares equal to null, Destroy waits for the end of the frame, and Find sees
// active objects only.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Each GameObject adds itself to Engine.Objects when built and holds its Transform first, so
    /// transform reads index 0; a component is alive only while its GameObject is, which null
    /// comparison and lookups check.
    /// </summary>
    public class Object
    {
        internal bool _destroyed;

        public virtual string name { get; set; }

        internal virtual bool Alive => !_destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || !a.Alive;
            bool bNull = (object)b == null || !b.Alive;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => o != null;

        public override bool Equals(object other) => other is Object o ? this == o : other == null && !Alive;

        public override int GetHashCode() => base.GetHashCode();

        public override string ToString() => name;

        public static void Destroy(Object obj) => Engine.DestroyLater(obj);

        public static void DestroyImmediate(Object obj) => Engine.DestroyNow(obj);

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go != null)
            {
                go.KeptOnLoad = true;
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> _components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            activeSelf = true;
            Engine.Objects.Add(this);
            AddComponent<Transform>();
        }

        public string tag { get; set; }
        public int layer { get; set; }
        public bool activeSelf { get; private set; }
        /// <summary>
        /// Unity also checks parents; this stub returns the object's own flag.
        /// </summary>
        public bool activeInHierarchy => activeSelf;
        public Transform transform => (Transform)_components[0];
        public GameObject gameObject => this;
        internal bool KeptOnLoad { get; set; }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c._gameObject = this;
            _components.Add(c);
            if (c is MonoBehaviour m)
            {
                Engine.Behaviours.Add(m);
            }
            return c;
        }

        public T GetComponent<T>() => _components.Where(c => c.Alive).OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => _components.Where(c => c.Alive).OfType<T>().ToArray();

        /// <summary>
        /// Unity also accepts slash-separated paths; this stub matches the exact name.
        /// </summary>
        public static GameObject Find(string name) => Active().FirstOrDefault(g => g.name == name);

        public static GameObject FindWithTag(string tag) => Active().FirstOrDefault(g => g.tag == tag);

        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

        private static IEnumerable<GameObject> Active() => Engine.Objects.Where(g => g.Alive && g.activeSelf);
    }

    public class Component : Object
    {
        internal GameObject _gameObject;

        internal override bool Alive => !_destroyed && _gameObject != null && !_gameObject._destroyed;

        public GameObject gameObject => _gameObject;
        public Transform transform => _gameObject.transform;
        public override string name { get => _gameObject.name; set => _gameObject.name = value; }

        public T GetComponent<T>() => _gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool _awoken;
        internal bool _started;
    }

    public class Transform : Component
    {
        private Vector3 _forward = Vector3.forward;

        public Vector3 position { get; set; }
        public Vector3 eulerAngles { get; set; }
        /// <summary>
        /// Unity derives forward from rotation; here it is stored apart from eulerAngles, which
        /// setting it or LookAt leaves unchanged.
        /// </summary>
        public Vector3 forward { get => _forward; set => _forward = value.normalized; }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = (worldPosition - position).normalized;
            if (d.magnitude > 0)
            {
                _forward = d;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
            Type = type;
        }

        public Type Type { get; }
    }
}
