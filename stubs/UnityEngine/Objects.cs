// Stand-in for the Unity engine, not Unity's code: objects, components and scenes kept as plain state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Components after the Transform are copied with MemberwiseClone, so reference fields are
        /// shared. Children are not copied, and the clone is active even when the original is not;
        /// Unity copies the hierarchy and keeps the active state.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject clone = new GameObject(null) { tag = source.tag };
            foreach (Component component in source.components.Skip(1))
            {
                Component copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone as T;
        }

        /// <summary>
        /// The object leaves the scene at once, and only GameObjects are removed, whereas Unity
        /// destroys at the end of the frame and can also destroy components.
        /// </summary>
        public static void Destroy(Object obj)
        {
            SceneManager.objects.Remove(obj as GameObject);
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public string tag;

        public GameObject(string name)
        {
            AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public Transform transform => (Transform)components[0];

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() where T : class
        {
            return GetComponent<T>() ?? transform.children.Select(child => child.gameObject.GetComponentInChildren<T>()).FirstOrDefault(found => found != null);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return SceneManager.objects.Where(obj => obj.activeSelf && obj.tag == tag).ToArray();
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, Array.ConvertAll(method.GetParameters(), parameter => value));
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.components.Find(type.IsInstanceOfType);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        private Transform parent;
        private Vector3 angles;
        public Vector3 localPosition;

        public Vector3 position
        {
            // Only the parent's position is added; Unity would also rotate and scale the local
            // offset by the parent.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value + -parent.position;
        }

        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        public Quaternion rotation
        {
            get => new Quaternion { eulerAngles = angles };
            set => eulerAngles = value.eulerAngles;
        }

        public Vector3 forward => new Vector3(Sin(angles.y) * Cos(angles.x), -Sin(angles.x), Cos(angles.y) * Cos(angles.x));
        public Vector3 right => new Vector3(Cos(angles.y) * Cos(angles.z) + Sin(angles.y) * Sin(angles.x) * Sin(angles.z), Cos(angles.x) * Sin(angles.z), Cos(angles.y) * Sin(angles.x) * Sin(angles.z) - Sin(angles.y) * Cos(angles.z));

        public void Rotate(Vector3 eulers) => eulerAngles = angles + eulers;
        public Transform GetChild(int index) => children[index];

        public void DetachChildren()
        {
            foreach (Transform child in children.ToArray())
            {
                child.SetParent(null);
            }
        }

        public void SetParent(Transform parent)
        {
            Vector3 world = position;
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
            position = world;
        }

        private static float Wrap(float degrees) => (degrees % 360 + 360) % 360;
        private static float Sin(float degrees) => (float)Math.Sin(degrees * Math.PI / 180);
        private static float Cos(float degrees) => (float)Math.Cos(degrees * Math.PI / 180);
    }

    public static class Application
    {
        public static event Action quitting;
        public static int loadedLevel => SceneManager.loaded.IndexOf(SceneManager.GetActiveScene().name);
        public static void LoadLevel(int index) => SceneManager.LoadScene(SceneManager.loaded[index]);
        public static void Quit() => quitting?.Invoke();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<string> loaded = new List<string> { "" };
        private static string current = "";

        public static Scene GetActiveScene() => new Scene { name = current };

        public static void LoadScene(string sceneName)
        {
            objects.Clear();
            if (!loaded.Contains(sceneName))
            {
                loaded.Add(sceneName);
            }
            current = sceneName;
        }
    }
}
