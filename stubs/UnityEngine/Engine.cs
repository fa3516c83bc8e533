// Stand-ins for small Unity types this code calls: Time, Debug, CollisionFlags, Color, Color32,
// Rect and Bounds. Only the members in use, with Unity's meaning.
using System;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Seconds the current frame takes; the host sets it before moving colliders.
        /// </summary>
        public static float deltaTime { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    [Flags]
    public enum CollisionFlags
    {
        None = 0,
        Sides = 1,
        CollidedSides = 1,
        Above = 2,
        CollidedAbove = 2,
        Below = 4,
        CollidedBelow = 4
    }

    public struct Color
    {
    }

    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Rect
    {
    }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 extents;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            extents = size * 0.5f;
        }

        public Vector3 min { get { return center - extents; } }

        public Vector3 max { get { return center + extents; } }
    }
}
