/*
 * Holds an integer 3D coordinate with value equality, arithmetic, per-axis min and max, and a
 * floor conversion from a Unity Vector3. == and GetHashCode both use all three components. Equals
 * and the comparer class both go through them, so equal coordinates match and hash alike in any
 * hashed collection.
 */
using System;
using UnityEngine;

namespace Syravia.MathLib
{
    /// <summary>
    /// Integer voxel coordinate. Equal coordinates are equal values, so a Vector3i works as a
    /// dictionary key.
    /// </summary>
    [Serializable]
    public struct Vector3i
    {
        public readonly int X;
        public readonly int Y;
        public readonly int Z;

        public Vector3i(int x, int y, int z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Axis 0 is X, 1 is Y and 2 is Z.
        /// </summary>
        public int this[int axis]
        {
            get
            {
                switch (axis)
                {
                    case 0: return X;
                    case 1: return Y;
                    case 2: return Z;
                    // Any axis other than 0, 1 or 2 throws rather than wrapping, e.g. this[3] or
                    // this[-1].
                    default: throw new IndexOutOfRangeException("axis");
                }
            }
        }

        /// <summary>
        /// The cell that holds v, e.g. (-0.5, 0.5, 1.0) gives (-1, 0, 1).
        /// </summary>
        public static Vector3i Floor(Vector3 v)
        {
            return new Vector3i(Mathf.FloorToInt(v.x), Mathf.FloorToInt(v.y), Mathf.FloorToInt(v.z));
        }

        /// <summary>
        /// Together with MaxAxis this gives the corners of the box around two cells: (1, 5, -2) and
        /// (3, 0, 4) give min (1, 0, -2) and max (3, 5, 4).
        /// </summary>
        public static Vector3i MinAxis(Vector3i a, Vector3i b)
        {
            return new Vector3i(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Min(a.Z, b.Z));
        }

        public static Vector3i MaxAxis(Vector3i a, Vector3i b)
        {
            return new Vector3i(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), Math.Max(a.Z, b.Z));
        }

        /// <summary>
        /// Multiplies each axis by 2 to the power bits and keeps the sign, e.g. (1, -2, 3) shifted
        /// by 5 gives (32, -64, 96). For an int, C# uses only the low five bits of the shift count.
        /// </summary>
        public Vector3i ShiftLeft(int bits)
        {
            return new Vector3i(X << bits, Y << bits, Z << bits);
        }

        public int LengthSquared()
        {
            return X * X + Y * Y + Z * Z;
        }

        public static Vector3i operator +(Vector3i a, Vector3i b)
        {
            return new Vector3i(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Vector3i operator -(Vector3i a, Vector3i b)
        {
            return new Vector3i(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        /// <summary>
        /// Adds b on every axis.
        /// </summary>
        public static Vector3i operator +(Vector3i a, int b)
        {
            return new Vector3i(a.X + b, a.Y + b, a.Z + b);
        }

        public static bool operator ==(Vector3i a, Vector3i b)
        {
            return a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        }

        public static bool operator !=(Vector3i a, Vector3i b)
        {
            return !(a == b);
        }

        /// <summary>
        /// This cast is explicit even though no precision is lost, since every int is exact as a
        /// double.
        /// </summary>
        public static explicit operator Vector3d(Vector3i v)
        {
            return new Vector3d(v.X, v.Y, v.Z);
        }

        public override bool Equals(object obj)
        {
            return obj is Vector3i && this == (Vector3i)obj;
        }

        public override int GetHashCode()
        {
            // Each axis is scaled by its own constant and the three results are XORed. The
            // products wrap in unchecked arithmetic, and equal coordinates always give equal
            // hashes.
            return (X * 73856093) ^ (Y * 19349663) ^ (Z * 83492791);
        }

        public override string ToString()
        {
            return "(" + X + ", " + Y + ", " + Z + ")";
        }
    }

    /// <summary>
    /// Compares and hashes through the struct's own == and GetHashCode. A dictionary given this
    /// comparer gets the same key equality without calling Equals(object), which boxes.
    /// </summary>
    public class Vector3iEqualityComparer : System.Collections.Generic.IEqualityComparer<Vector3i>
    {
        public bool Equals(Vector3i a, Vector3i b)
        {
            return a == b;
        }

        public int GetHashCode(Vector3i v)
        {
            return v.GetHashCode();
        }
    }
}
