// Stand-in for the Unity engine (not Unity itself): the value types and maths the game's scripts
// call (Vector3, Quaternion, Color, Mathf, Random).
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        /// <summary>
        /// There is no ToString override here, so printing a Vector3 gives the type name, unlike
        /// Unity, which prints the three components.
        /// </summary>
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        // Degrees, applied about z, then x, then y, as the engine does.
        public static Quaternion Euler(float x, float y, float z)
        {
            double hx = x * Math.PI / 360, hy = y * Math.PI / 360, hz = z * Math.PI / 360;
            float cx = (float)Math.Cos(hx), sx = (float)Math.Sin(hx);
            float cy = (float)Math.Cos(hy), sy = (float)Math.Sin(hy);
            float cz = (float)Math.Cos(hz), sz = (float)Math.Sin(hz);
            Quaternion q;
            q.x = cy * sx * cz + sy * cx * sz;
            q.y = sy * cx * cz - cy * sx * sz;
            q.z = cy * cx * sz - sy * sx * cz;
            q.w = cy * cx * cz + sy * sx * sz;
            return q;
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            // v + 2w(q x v) + 2q x (q x v)
            float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
            return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty,
                               v.y + q.w * ty + q.z * tx - q.x * tz,
                               v.z + q.w * tz + q.x * ty - q.y * tx);
        }
    }

    public struct Color
    {
        /// <summary>
        /// There is no alpha channel here, unlike Unity's Color, whose three-value constructor sets
        /// alpha to 1.
        /// </summary>
        public float r, g, b;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }

        public static Color red { get { return new Color(1, 0, 0); } }
        public static Color green { get { return new Color(0, 1, 0); } }
        public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
        public static Color white { get { return new Color(1, 1, 1); } }
    }

    public static class Mathf
    {
        public const float Rad2Deg = (float)(180 / Math.PI);

        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }

        public static float Atan2(float y, float x)
        {
            return (float)Math.Atan2(y, x);
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        // The max is excluded.
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }
}
