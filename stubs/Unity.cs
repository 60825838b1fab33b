// Stand-in for the Unity engine: the members the game calls, and the few the host (example/) needs to play
// Unity's part. No rendering, physics, frames or animation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using N = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        internal const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public string name;

        // References inside the copied hierarchy point at the copies; copied events have no listeners.
        public static T Instantiate<T>(T original) where T : Object
        {
            Dictionary<Object, Object> copies = new();
            Copy((original as Component)?.gameObject ?? original as GameObject, null, copies);
            foreach (var copy in copies.Values.OfType<Component>())
                foreach (var field in copy.GetType().GetFields(AnyInstance))
                {
                    var value = field.GetValue(copy);
                    if (value is Object reference && copies.TryGetValue(reference, out var mapped)) field.SetValue(copy, mapped);
                    if (value is Events.UnityEvent) field.SetValue(copy, new Events.UnityEvent());
                }
            foreach (var copy in copies.Values.OfType<GameObject>()) copy.SendMessage("Awake");
            return (T)copies[original];
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Casts to GameObject, so a component original throws here, whereas Unity returns a
            // copied component.
            var copy = (GameObject)Instantiate(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        private static void Copy(GameObject source, Transform parent, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(source.name) { tag = source.tag };
            copy.transform.SetParent(parent, false);
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            foreach (var component in source.components.Skip(1))
                copy.components.Add((Component)(copies[component] = (Object)component.MemberwiseClone()));
            foreach (Transform child in source.transform) Copy(child.gameObject, copy.transform, copies);
        }

        /// <summary>
        /// Unity destroys at frame end and accepts components; here removal is immediate, only a
        /// GameObject works, and its children stay in the scene list.
        /// </summary>
        public static void Destroy(Object obj)
        {
            ((GameObject)obj).transform.SetParent(null, false);
            GameObject.scene.Remove((GameObject)obj);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class GameObject : Object
    {
        public static readonly List<GameObject> scene = new();
        internal readonly List<Component> components = new();
        public string tag;

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            scene.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        /// <summary>
        /// Only a slash-prefixed root name matches; Unity's Find also takes a plain name at any
        /// depth.
        /// </summary>
        public static GameObject Find(string path) => scene.Find(o => o.transform.parent == null && "/" + o.name == path);
        public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.tag == tag);
        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            if (component is Transform) components[0] = component; else components.Add(component);
            Call(component, "Awake");
            return component;
        }

        public void SendMessage(string methodName)
        {
            // A message that no component handles is silently dropped; Unity's default SendMessage
            // logs an error instead.
            foreach (var component in components.ToArray()) Call(component, methodName);
        }

        private static void Call(Component c, string method) => c.GetType().GetMethod(method, AnyInstance)?.Invoke(c, null);
    }

    public class Transform : Component, IEnumerable
    {
        private readonly List<Transform> children = new();
        private Transform parentTransform;
        public Vector3 position;
        public Quaternion rotation = new Quaternion { q = N.Quaternion.Identity };

        public Transform parent { get => parentTransform; set => SetParent(value, true); }

        /// <summary>
        /// worldPositionStays is ignored and positions are not relative to a parent, so moving a
        /// parent leaves its children in place, unlike Unity.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            parentTransform?.children.Remove(this);
            parentTransform = parent;
            parent?.children.Add(this);
        }

        public Transform Find(string childName) => children.Find(child => child.gameObject.name == childName);
        public Transform FindChild(string childName) => Find(childName);
        /// <summary>
        /// Ignores scale and parents, which Unity's TransformPoint includes.
        /// </summary>
        public Vector3 TransformPoint(Vector3 point) => rotation * point + position;
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class RectTransform : Transform { }

    public struct Vector3
    {
        internal N.Vector3 v;
        public Vector3(float x, float y, float z) { v = new N.Vector3(x, y, z); }
        public static Vector3 up => new Vector3(0, 1, 0);
        public float magnitude => v.Length();
        /// <summary>
        /// A zero vector gives NaN here; Unity returns a zero vector.
        /// </summary>
        public Vector3 normalized => this / magnitude;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3 { v = a.v + b.v };
        public static Vector3 operator *(Vector3 a, float d) => new Vector3 { v = a.v * d };
        public static Vector3 operator /(Vector3 a, float d) => new Vector3 { v = a.v / d };
        public override string ToString() => v.ToString("0.##", null);
    }

    public struct Quaternion
    {
        internal N.Quaternion q;

        public static Quaternion FromToRotation(Vector3 from, Vector3 to) =>
            new Quaternion { q = N.Quaternion.Normalize(new N.Quaternion(N.Vector3.Cross(from.v, to.v), from.magnitude * to.magnitude + N.Vector3.Dot(from.v, to.v))) };

        public static Vector3 operator *(Quaternion rotation, Vector3 point) => new Vector3 { v = N.Vector3.Transform(point.v, rotation.q) };
    }

    public struct RaycastHit
    {
        public Vector3 point, normal;
        public int triangleIndex;
        public Collider collider;
    }

    public class Collider : Component { }
    public class MeshCollider : Collider { public Mesh sharedMesh; }
    public class Mesh : Object { public Vector3[] vertices; public int[] triangles; }
    public class SerializeField : Attribute { }

    public class TextAsset : Object { public string text; }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    // The host registers prefabs; data is read from the program's Assets/Resources/.
    public static class Resources
    {
        public static readonly Dictionary<string, Object> prefabs = new();

        public static Object Load(string path)
        {
            var file = AppContext.BaseDirectory + "Assets/Resources/" + path + ".json";
            return prefabs.TryGetValue(path, out var prefab) ? prefab : File.Exists(file) ? new TextAsset { text = File.ReadAllText(file) } : null;
        }

        public static T Load<T>(string path) where T : Object => Load(path) as T;
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
    }

    // The host types into a field by label and presses a button by text.
    public static class GUILayout
    {
        public static readonly Dictionary<string, string> typed = new();
        public static string pressed;
        public static void Space(float pixels) { }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text; }
    public class Button : MonoBehaviour { public Events.UnityEvent onClick = new(); }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private UnityAction listeners;
        public void AddListener(UnityAction call) => listeners += call;
        public void Invoke() => listeners?.Invoke();
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static readonly EventSystem current = new();
        public bool pointerOverUI;
        /// <summary>
        /// Returns only the flag the host sets; Unity checks what the pointer is over.
        /// </summary>
        public bool IsPointerOverGameObject() => pointerOverUI;
    }
}
