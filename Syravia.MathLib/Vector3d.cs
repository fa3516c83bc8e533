using System;

namespace Syravia.MathLib
{
    /// <summary>
    /// Double precision vector. a * b is the dot product, a * s scales.
    /// </summary>
    [Serializable]
    public struct Vector3d
    {
        public readonly double X;
        public readonly double Y;
        public readonly double Z;

        public Vector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double LengthSquared()
        {
            return X * X + Y * Y + Z * Z;
        }

        public double Length
        {
            get
            {
                return Math.Sqrt(LengthSquared());
            }
        }

        /// <summary>
        /// The unit vector of the same direction; a zero vector gives NaN components.
        /// </summary>
        public Vector3d Normalize()
        {
            return this * (1.0 / Length);
        }

        public static double operator *(Vector3d a, Vector3d b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        public static Vector3d operator *(Vector3d a, double b)
        {
            return new Vector3d(a.X * b, a.Y * b, a.Z * b);
        }

        public static Vector3d operator +(Vector3d a, Vector3d b)
        {
            return new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Vector3d operator -(Vector3d a, Vector3d b)
        {
            return new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }
    }
}
