/*
 * Models a rectangular face spanned by the corners min and max with a given normal, and provides
 * side tests, signed distances and a bounds check over the axes where the normal is near zero.
 */
namespace Syravia.MathLib
{
    public class Plane
    {
        private readonly double C0;
        private readonly Vector3d min, max;
        public readonly Vector3d normal;

        public Plane(Vector3d min, Vector3d max, Vector3d normal)
        {
            // Storing -(min·normal) makes signedDistanceTo equal (point − min)·normal, so it is
            // zero at min and scaled by the normal's length.
            C0 = -(min * normal);
            this.normal = normal;
            this.min = min;
            this.max = max;
        }

        public Vector3d p0
        {
            get
            {
                return min;
            }
        }

        public Vector3d p1
        {
            get
            {
                // For normal (0,0,1), min (0,0,5) and max (2,3,5), this gives (0,3,5), the corner
                // next to p0.
                return new Vector3d(min.X, max.Y, isZero(normal.Y) ? min.Z : max.Z);
            }
        }

        public Vector3d p2
        {
            get
            {
                return max;
            }
        }

        public Vector3d p3
        {
            get
            {
                return new Vector3d(max.X, min.Y, isZero(normal.X) ? min.Z : max.Z);
            }
        }

        public bool isFrontFacingTo(Vector3d direction)
        {
            double a = normal * direction;
            // Perpendicular directions count as front facing.
            return a <= 0;
        }

        public double signedDistanceTo(Vector3d point)
        {
            return point * normal + C0;
        }

        private static bool isZero(double x)
        {
            return x > -0.00001 && x < 0.00001;
        }

        public bool InFace(Vector3d point)
        {
            // Only axes where the normal is near zero are checked, and distance from the plane is
            // not, so a point off the plane can still pass.
            if (isZero(normal.X))
            {
                if (point.X < min.X || point.X > max.X) return false;
            }
            if (isZero(normal.Y))
            {
                if (point.Y < min.Y || point.Y > max.Y) return false;
            }
            if (isZero(normal.Z))
            {
                if (point.Z < min.Z || point.Z > max.Z) return false;
            }
            return true;
        }
    }
}
