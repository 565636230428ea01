// Plain stand-in for the Unity engine, with only what the scripts and the example call: no physics, no drawing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Component GetComponent(Type type)
        {
            return this.gameObject.GetComponent(type);
        }

        public T GetComponent<T>() where T : Component
        {
            return this.gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class GameObject : Object
    {
        private static readonly Dictionary<string, GameObject> lastMade = new Dictionary<string, GameObject>();
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            GameObject.lastMade[name] = this;
            this.AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }

        public Component GetComponent(Type type)
        {
            return this.components.Find(type.IsInstanceOfType);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T) this.GetComponent(typeof (T));
        }

        public static GameObject Find(string name)
        {
            GameObject found;
            GameObject.lastMade.TryGetValue(name, out found);
            return found;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            this.position = this.position + translation;
        }
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// Only a stored value here; Unity's physics moves the body by it, but nothing in this stub
        /// does.
        /// </summary>
        public Vector3 velocity;
    }

    public class GUISkin : Object
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x*d, a.y*d, a.z*d);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }
    }

    public struct Rect
    {
        /// <summary>
        /// Ignores all four arguments, unlike Unity's Rect, which stores them.
        /// </summary>
        public Rect(float x, float y, float width, float height)
        {
        }
    }

    public static class Input
    {
        public static string[] held = new string[0];

        public static bool GetButton(string buttonName)
        {
            return Array.IndexOf(Input.held, buttonName) >= 0;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed and writable here, whereas Unity's deltaTime is read-only and measured each frame.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public static class GUI
    {
        public static GUISkin skin;

        /// <summary>
        /// Writes the text to the console and ignores the position, where Unity draws the label on
        /// screen.
        /// </summary>
        public static void Label(Rect position, string text)
        {
            Console.WriteLine(text);
        }
    }
}
