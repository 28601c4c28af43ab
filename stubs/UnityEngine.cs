// Stand-in for the Unity engine, which is not rebuilt here: no physics step, rendering or scenes.
// It holds the members the scripts call and what a host needs to drive them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class GameObject
    {
        public Transform transform = new Transform();
        private readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls the method on each component, as Unity calls Start and Update.
        public void SendMessage(string methodName)
        {
            // A component without the method is skipped here, while Unity's SendMessage by default
            // logs an error when nothing receives it.
            foreach (Component component in components)
            {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(component, null);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Rigidbody : Component
    {
        private Vector3 force;

        /// <summary>
        /// Forces here only add up and never move the body or reset, unlike Unity, whose physics
        /// step applies them and then clears them.
        /// </summary>
        public void AddForce(Vector3 force) => this.force = this.force + force;

        public Vector3 GetAccumulatedForce() => force;
    }

    public enum KeyCode { Space }

    public static class Input
    {
        private static float horizontal, vertical;
        private static KeyCode[] held = { }, down = { };

        // Set by the host each frame; a key is down on the first frame it is held.
        public static void SetFrame(float horizontalAxis, float verticalAxis, params KeyCode[] heldKeys)
        {
            horizontal = horizontalAxis;
            vertical = verticalAxis;
            down = heldKeys.Except(held).ToArray();
            held = heldKeys;
        }

        public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : axisName == "Vertical" ? vertical : 0f;

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Random
    {
        /// <summary>
        /// NextSingle stays below 1, so this never returns maxInclusive, which Unity can return.
        /// </summary>
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + System.Random.Shared.NextSingle() * (maxInclusive - minInclusive);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
    }
}
