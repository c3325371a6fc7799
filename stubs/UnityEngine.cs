// Stand-in for the Unity engine's scripting API (UnityEngine): the engine is not rebuilt here, so
// this holds only the members that the game's scripts call, with nothing drawn. Host (Host.cs)
// plays the player's part: the messages, the frames, taps and pauses.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // Only a texture is destroyed, and it holds no native memory here to release.
        public static void Destroy(Object obj)
        {
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (activeInHierarchy) {
                Host.Awake(this);
            }
        }

        // As the editor does when a component is added, Reset runs first; Awake follows once the
        // object is active in the hierarchy.
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Host.Send(component, "Reset");
            if (activeInHierarchy) {
                Host.Awake(this);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components.ToArray()) {
                Host.Send(component, methodName, value);
            }
        }

        // Only active objects are found, as in Unity.
        public static GameObject Find(string name)
        {
            return Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        }

        // This object first, then its children depth first, in the order they were parented.
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            if (includeInactive || gameObject.activeInHierarchy) {
                found.AddRange(gameObject.components.OfType<T>());
            }
            foreach (var child in transform.children) {
                found.AddRange(child.GetComponentsInChildren<T>(includeInactive));
            }
            return found.ToArray();
        }
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Transform parent {
            get { return parentTransform; }
            set {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
    }

    // `enabled` is declared once on each of Behaviour, Renderer and Collider and never redeclared,
    // so that reflection finds a single property.
    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public void StartCoroutine(string methodName)
        {
            Host.StartCoroutine((System.Collections.IEnumerator)Host.Send(this, methodName));
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Collider2D : Behaviour
    {
    }

    public class Light : Behaviour
    {
    }

    public class Animator : Behaviour
    {
        public string stateName { get; private set; }

        public void Play(string stateName)
        {
            this.stateName = stateName;
        }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color white {
            get { return new Color(1f, 1f, 1f, 1f); }
        }

        public static Color gray {
            get { return new Color(0.5f, 0.5f, 0.5f, 1f); }
        }
    }

    public record struct Vector3(float x, float y, float z);

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return Math.Clamp(value, min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class WaitForEndOfFrame
    {
    }

    public class SerializeField : Attribute
    {
    }

    public class HideInInspector : Attribute
    {
    }

    public class ContextMenu : Attribute
    {
        public ContextMenu(string itemName)
        {
        }
    }
}
