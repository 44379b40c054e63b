// Stand-in for the Unity engine, with only what src/ and the start use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { LeftControl, D, P, UpArrow, DownArrow }

    public enum PrimitiveType { Cube }

    public class SerializeField : Attribute
    {
    }

    public struct Vector2
    {
        public static readonly Vector2 zero;
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
    }

    public struct Vector3
    {
        public static readonly Vector3 zero;
        public float x, y, z;

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
    }

    public struct Rect
    {
        private Vector2 position, size;

        public Rect(Vector2 position, Vector2 size)
        {
            this.position = position;
            this.size = size;
        }

        public bool Contains(Vector2 point) => point.x >= position.x && point.x < position.x + size.x
            && point.y >= position.y && point.y < position.y + size.y;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Input
    {
        public static HashSet<KeyCode> held = new(), released = new();
        public static bool mouseDown;
        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyUp(KeyCode key) => released.Contains(key);

        /// <summary>
        /// Any button other than 0 is never down here, unlike Unity, where 1 and 2 are the right
        /// and middle buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
    }

    public class GameObject
    {
        public static List<GameObject> scene = new();
        public string name;
        public Transform transform;
        internal List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public static GameObject CreatePrimitive(PrimitiveType type) => new GameObject(type.ToString());

        // One frame of the player loop.
        public static void PlayerLoop()
        {
            // Sends Update to every component, MonoBehaviour or not, and never sends Start, which
            // Unity calls before a script's first Update.
            foreach (var component in scene.ToArray().SelectMany(o => o.components.ToArray()))
            {
                component.Send("Update");
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            if (component is Transform replacement)
            {
                components.Remove(transform);
                transform = replacement;
            }
            components.Add(component);
            component.Send("Awake");
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

        internal void Send(string message) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    // With no hierarchy, localPosition and position are one value.
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        public Vector3 localPosition { get => position; set => position = value; }
    }

    public class Camera
    {
    }

    public static class RectTransformUtility
    {
        /// <summary>
        /// Just subtracts the rectangle's position and returns nothing, unlike Unity, which
        /// projects through the camera onto the rectangle's plane and returns whether it hit.
        /// </summary>
        public static void ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera camera, out Vector2 localPoint)
        {
            localPoint = new Vector2(screenPoint.x - rect.position.x, screenPoint.y - rect.position.y);
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Debug.Log(message);
    }
}

namespace UnityEngine.UI
{
    public class CanvasScaler : MonoBehaviour
    {
        public Vector2 referenceResolution;
    }
}
