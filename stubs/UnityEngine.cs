// Stand-in for the Unity engine: the members the scripts call; no renderer, no parent rotation or scale.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal bool m_Destroyed;

        // true while it exists
        public static implicit operator bool(Object obj) => obj != null && !obj.m_Destroyed;

        public static GameObject Instantiate(GameObject original)
        {
            var copy = original.Copy(null);
            copy.name += "(Clone)";
            return copy;
        }

        /// <summary>
        /// Marks the object and all its descendants destroyed and drops them from the scene at
        /// once, unlike Unity, which delays destruction until after the current Update loop.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            foreach (var go in obj.Tree())
            {
                go.m_Destroyed = true;
                GameObject.Scene.Remove(go);
            }
        }
    }

    public class GameObject : Object
    {
        // the scene's objects, for the host
        public static readonly List<GameObject> Scene = new();

        public string tag;

        public int layer;

        public Transform transform;

        public bool activeSelf { get; private set; } = true;

        private List<Component> m_Components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Scene.Add(this);
        }

        public GameObject gameObject => this;

        public T GetComponent<T>() where T : Component => m_Components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            m_Components.Add(component);
            return component;
        }

        public void SetActive(bool value) => activeSelf = value;

        internal IEnumerable<GameObject> Tree() => transform.m_Children.SelectMany(child => child.gameObject.Tree()).Prepend(this);

        internal GameObject Copy(Transform parent)
        {
            var copy = (GameObject)MemberwiseClone();
            copy.m_Components = m_Components.ConvertAll(component => component.Copy(copy));
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.m_Children = new();
            copy.transform.SetParent(parent);
            foreach (var child in transform.m_Children)
            {
                child.gameObject.Copy(copy.transform);
            }
            Scene.Add(copy);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        internal Component Copy(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Collider : Component
    {
    }

    public class Animator : Component
    {
        // no renderer: nothing to play
        public void Play(string stateName)
        {
        }
    }

    public class Transform : Component
    {
        public Transform parent;

        internal List<Transform> m_Children = new();

        public Vector3 localPosition;

        public Vector3 localScale = Vector3.one;

        public Vector3 localEulerAngles;

        public Quaternion localRotation;

        public Vector3 position => parent == null ? localPosition : parent.position + localPosition;

        public void SetParent(Transform value)
        {
            parent?.m_Children.Remove(this);
            parent = value;
            parent?.m_Children.Add(this);
        }

        public Transform GetChild(int index) => m_Children[index];
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 zero => new Vector3(0, 0, 0);

        public static Vector3 one => new Vector3(1, 1, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
    }

    public static class Random
    {
        private static readonly System.Random s_Random = new System.Random();

        public static int Range(int min, int max) => s_Random.Next(min, max);

        /// <summary>
        /// Never returns max, unlike Unity, whose float Range includes both ends.
        /// </summary>
        public static float Range(float min, float max) => min + (float)s_Random.NextDouble() * (max - min);
    }

    // advanced by the host
    public static class Time
    {
        public static float time;

        public static float deltaTime;
    }

    public static class Physics
    {
        // active colliders within radius on a layer of the mask
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask) =>
            GameObject.Scene.Select(go => go.GetComponent<Collider>())
                .Where(c => c && c.gameObject.activeSelf && (layerMask & 1 << c.gameObject.layer) != 0 && Distance(c.transform.position, position) < radius).ToArray();

        private static float Distance(Vector3 a, Vector3 b) =>
            MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    }

    public static class LayerMask
    {
        public static readonly Dictionary<string, int> Layers = new();

        public static int NameToLayer(string layerName) => Layers.TryGetValue(layerName, out var layer) ? layer : -1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Resources
    {
        private static readonly Dictionary<string, GameObject> s_Assets = new();

        // the host's prefabs: assets, not in the scene
        public static void Register(string path, GameObject prefab)
        {
            foreach (var go in prefab.Tree())
            {
                GameObject.Scene.Remove(go);
            }
            s_Assets[path] = prefab;
        }

        public static Object Load(string path) => s_Assets.GetValueOrDefault(path);
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Component
    {
    }
}
