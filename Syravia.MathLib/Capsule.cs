/// A capsule is a 2D shape swept around a 3D line. When used as a collider,
/// this in effect allows axis-aligned voxels to block the player yet allows
/// sliding along walls without getting stuck. Traditional AABB colliders
/// suffer from pixel-scale motion due to the exact 1-step block alignment
/// that is inevitable with integer coordinate grids and discrete physics
/// updates. Smooth movement requires sub-block collision detection.

namespace Syravia.MathLib
{
    public class Capsule
    {
        public readonly Vector3d Center;
        public readonly double Height;
        public readonly double Radius;

        public double YLow { get { return Center.Y - Height * 0.5; } }
        public double YHi { get { return Center.Y + Height * 0.5; } }

        public Capsule(Vector3d center, double height, double radius)
        {
            this.Center = center;
            this.Height = height;
            this.Radius = radius;
        }

        public struct Collision
        {
            public bool collides;
            public Vector3d normal;
            public float force;
        }

        static double clamp(double v, double min, double max)
        {
            if(v < min) return min;
            if(v > max) return max;
            return v;
        }

        public bool CollidesVoxel(Vector3i voxel)
        {
            Vector3d n; float f;
            return CollidesVoxel(voxel, out n, out f);
        }
        
        public Collision CollideVoxel(Vector3i voxel)
        {   
            Vector3d n; float f;
            bool c = CollidesVoxel(voxel, out n, out f);
            return new Collision() {
                collides = c, normal = n, force = f
            };
        }
        
        public bool CollidesVoxel(
            Vector3i voxel, out Vector3d normal, out float depth
        ){
            Vector3d ptv = ClosestPointInVoxel( voxel);
            Vector3d pts = ClosestPointInSkeleton(voxel);
            Vector3d d = pts - ptv;
            double l2 = d.LengthSquared();
            // Squared distances at or below 1e-5 (about 0.003 units apart) count as touching,
            // because normalizing a near-zero offset gives no usable direction.
            if(l2 > 1e-5) {
                normal = d.Normalize();
                // Depth is positive when the skeleton lies within Radius of the voxel. For
                // example, Radius 0.5 and distance 0.3 give depth 0.2.
                depth = (float)(Radius - d.Length);
            } else {
                // the skeleton touches the voxel:
                // override normal+depth to separate the object and voxel
                Vector3d vc = ((Vector3d)voxel) + new Vector3d(0.5, 0.5, 0.5);
                normal = (Center - vc).Normalize();
                depth = (float)Radius;
            }
            // A hit requires a distance strictly below Radius, so exact contact does not collide.
            return l2 < Radius * Radius;
        }
        
        /// <summary>
        /// Rounds down, so the voxel holding the near edge is in the range. For example, -0.5
        /// becomes -1.
        /// </summary>
        public Vector3i MinAABB()
        {
            return new Vector3i(
                (int)System.Math.Floor(Center.X - Radius),
                (int)System.Math.Floor(YLow - Radius),
                (int)System.Math.Floor(Center.Z - Radius)
            );
        }
       
        /// <summary>
        /// The +1 keeps the voxel holding the far edge inside the range. For example, Center.X 2.3
        /// and Radius 0.5 give 1 to 3.
        /// </summary>
        public Vector3i MaxAABB()
        {
            return new Vector3i(
                (int)(Center.X + Radius + 1),
                (int)(YHi  + Radius + 1),
                (int)(Center.Z + Radius + 1)
            );
        }

        public Vector3d ClosestPointInVoxel(Vector3i voxel)
        {
            return new Vector3d(
                clamp(Center.X, voxel.X    , voxel.X + 1),
                clamp(YHi     , voxel.Y    , voxel.Y + 1),
                clamp(Center.Z, voxel.Z    , voxel.Z + 1)
            );
        }
        /// <summary>
        /// The skeleton is the vertical segment from YLow to YHi through Center. The sampled height
        /// is the voxel's top face clamped to that segment.
        /// </summary>
        public Vector3d ClosestPointInSkeleton(Vector3i voxel)
        {
            double y = clamp(voxel.Y + 1, YLow, YHi);
            return new Vector3d(Center.X, y, Center.Z);
        }
    }
}
