/*
 * Axis-aligned boxes for voxel collision: a box keeps min and max corners, can be moved by adding
 * a vector, and is tested against other boxes, points and unit voxel cells that span [v, v + 1] on
 * each axis. SweepTest is the entry point. It places the box at a start position and, if the box
 * already overlaps the voxel, reports a contact face and a squared penetration. Otherwise it
 * sweeps the box along from→to with a slab test that gives the first contact time and the face
 * struck. Results go into a caller-owned Collision struct passed by ref, which is written only
 * when a hit is returned.
 */
using UnityEngine;

namespace Syravia.MathLib {
    [System.CLSCompliant(false)]
    public struct AABB
    {
        /// <summary>
        /// SweepTest fills this record. t is the fraction of the from→to move at first contact, or
        /// 0 for an overlap at the start. face is one of the six face constants. closest is the
        /// offset from the voxel centre to the nearest point of the box at the start position.
        /// </summary>
        public struct Collision
        {
            public Vector3 intersectionPoint;
            public Vector3 sphereCenter;
            public Vector3i voxel;
            public float t;
            public bool overlap;
            public float sqrPenetration;
            public int face;
            public Vector3 closest;
        }

        /// <summary>
        /// Each face code is axis * 2, plus 1 for the positive side: x gives West 0 and East 1, y
        /// gives Down 2 and Up 3, z gives South 4 and North 5. The sweep and overlap code build
        /// these codes as (axis &lt;&lt; 1) plus the side.
        /// </summary>
        public const int West = 0;
        public const int East = 1;
        public const int Down = 2;
        public const int Up = 3;
        public const int South = 4;
        public const int North = 5;

        public readonly Vector3 min;
        public readonly Vector3 max;

        public AABB(Vector3 min, Vector3 max)
        {
            this.min = min;
            this.max = max;
        }

        /// <summary>
        /// Bit 0 of index picks max.x, bit 1 picks max.y and bit 2 picks max.z, while a clear bit
        /// picks the min side. For example, Corner(5) = (max.x, min.y, max.z), and indices 0..7
        /// enumerate all eight corners.
        /// </summary>
        public Vector3 Corner(int index)
        {
            float x = (index & 1) != 0 ? max.x : min.x;
            float y = (index & 2) != 0 ? max.y : min.y;
            float z = (index & 4) != 0 ? max.z : min.z;

            return new Vector3(x, y, z);
        }

        /// <summary>
        /// If min exceeds max the result is max, because the second test is applied last.
        /// </summary>
        private static float clamp(float x, float min, float max)
        {
            x = x < min ? min : x;
            return x > max ? max : x;
        }

        /// <summary>
        /// Each coordinate is clamped on its own, so a point inside the box comes back unchanged
        /// and its sqrDistance is 0.
        /// </summary>
        public Vector3 Closest(Vector3 p)
        {
            return new Vector3(clamp(p.x, min.x, max.x), clamp(p.y, min.y, max.y), clamp(p.z, min.z, max.z));
        }

        /// <summary>
        /// This is the same clamp, applied to the unit cell of voxel v, which runs from v to v + 1
        /// on each axis.
        /// </summary>
        public static Vector3 VoxelClosest(Vector3i v, Vector3 p)
        {
            return new Vector3(clamp(p.x, v.X, v.X + 1), clamp(p.y, v.Y, v.Y + 1), clamp(p.z, v.Z, v.Z + 1));
        }

        public float sqrDistance(Vector3 point)
        {
            Vector3 nearest = Closest(point);
            return (point - nearest).sqrMagnitude;
        }

        /// <summary>
        /// The comparisons are strict, so a point lying exactly on a face counts as outside.
        /// </summary>
        public bool IsInside(Vector3 p)
        {
            return p.x > min.x && p.x < max.x &&
                p.y > min.y && p.y < max.y &&
                p.z > min.z && p.z < max.z;
        }

        public Vector3 Center()
        {
            return (min + max) * 0.5f;
        }

        /// <summary>
        /// Only strict separation on some axis returns false, so boxes that touch at a face count
        /// as overlapping.
        /// </summary>
        static private bool TestAABBAABB(AABB a, AABB b)
        {
            if (a.max.x < b.min.x || a.min.x > b.max.x)
                return false;
            if (a.max.y < b.min.y || a.min.y > b.max.y)
                return false;
            if (a.max.z < b.min.z || a.min.z > b.max.z)
                return false;
            return true;
        }

        /// <summary>
        /// The voxel is treated as the closed cell [b, b + 1], so a box that only shares a face
        /// with it also returns true.
        /// </summary>
        public bool TestAABBVoxel(Vector3i b)
        {
            return
                max.x >= b.X && min.x <= b.X + 1 &&
                max.y >= b.Y && min.y <= b.Y + 1 &&
                max.z >= b.Z && min.z <= b.Z + 1;
        }

        /// <summary>
        /// Slab test of box a, moving by va, against a still box b. Here b is treated as moving by
        /// -va relative to a. For each axis, the times in [0, 1] during which the two boxes overlap
        /// are intersected into [tfirst, tlast]. A separating axis that never closes, or an empty
        /// interval, returns false. tfirst starts at 0, so boxes that already overlap report 0. If
        /// no axis raises tfirst, the face axis stays x.
        /// </summary>
        private static bool IntersectMovingAABBAABB(AABB a, AABB b, Vector3 va,
            out float tfirst, out float tlast, out int face)
        {
            face = 0;
            tfirst = 0.0f;
            tlast = 1.0f;
            int fbox = 0;

            for (int i = 0; i < 3; ++i)
            {
                float amin = a.min[i];
                float amax = a.max[i];
                float bmin = b.min[i];
                float bmax = b.max[i];
                float v = -va[i];
                // In this branch va[i] is positive, so b closes in from above. For example, a gap
                // of bmin - amax = 1 with va[i] = 4 gives d = -1 and v = -4, so tfirst = 0.25.
                if (v < 0.0f)
                {
                    if (bmax < amin)
                        return false;
                    if (amax < bmin)
                    {
                        float d = amax - bmin;
                        if (d < tfirst * v)
                        {
                            tfirst = d / v;
                            fbox = i;
                        }
                    }
                    if (bmax > amin)
                    {
                        if (amin - bmax > tlast * v)
                            tlast = (amin - bmax) / v;
                    }
                }
                else if (v > 0.0f)
                {
                    if (bmin > amax)
                        return false;

                    if (bmax < amin)
                    {
                        float d = amin - bmax;
                        if (d > tfirst * v)
                        {
                            tfirst = d / v;
                            fbox = i;
                        }
                    }
                    if (amax > bmin)
                    {
                        if (amax - bmin < tlast * v)
                            tlast = (amax - bmin) / v;
                    }
                }
                else
                {
                    // There is no motion on this axis, so the boxes must already overlap on it or
                    // they can never meet.
                    if (bmin > amax || bmax < amin)
                    {
                        return false;
                    }
                }
                if (tfirst > tlast)
                {
                    return false;
                }
            }
            // The face is on the axis whose entry time came last. For example, a last entry on y
            // while moving up (va.y > 0) gives face 2, Down: the box struck the cell's lower face.
            face = fbox << 1;
            if (va[fbox] < 0.0f)
                ++face; // alternate between -x -y -z and +x +y +z
            return true;
        }

        /// <summary>
        /// The same sweep, with b fixed to the unit cell [b, b + 1]. The int bounds convert to
        /// float in the comparisons.
        /// </summary>
        private static bool IntersectMovingAABBAABB(AABB a, Vector3i b, Vector3 va, out float tfirst, out float tlast, out int face)
        {
            face = 0;
            tfirst = 0.0f;
            tlast = 1.0f;
            int fbox = 0;

            for (int i = 0; i < 3; ++i)
            {
                float amin = a.min[i];
                float amax = a.max[i];
                int bmin = b[i];
                int bmax = bmin + 1;
                float v = -va[i];
                if (v < 0.0f)
                {
                    if (bmax < amin)
                        return false;
                    if (amax < bmin)
                    {
                        float d = amax - bmin;
                        if (d < tfirst * v)
                        {
                            tfirst = d / v;
                            fbox = i;
                        }
                    }
                    if (bmax > amin)
                    {
                        if (amin - bmax > tlast * v)
                            tlast = (amin - bmax) / v;
                    }
                }
                else if (v > 0.0f)
                {
                    if (bmin > amax)
                        return false;

                    if (bmax < amin)
                    {
                        float d = amin - bmax;
                        if (d > tfirst * v)
                        {
                            tfirst = d / v;
                            fbox = i;
                        }
                    }
                    if (amax > bmin)
                    {
                        if (amax - bmin < tlast * v)
                            tlast = (amax - bmin) / v;
                    }
                }
                else
                {
                    if (bmin > amax || bmax < amin)
                    {
                        return false;
                    }
                }
                if (tfirst > tlast)
                {
                    return false;
                }
            }
            face = fbox << 1;
            if (va[fbox] < 0.0f)
                ++face; // alternate between -x -y -z and +x +y +z
            return true;
        }

        /// <summary>
        /// Returns true and fills collision when the box placed at from overlaps voxel, or when it
        /// reaches voxel during the move from→to. Otherwise it returns false and leaves collision
        /// as it was.
        /// </summary>
        public bool SweepTest(Vector3i voxel, Vector3 from, Vector3 to, ref Collision collision)
        {
            float tfirst;
            float tlast;
            Vector3 dir = to - from;
            int face;

            AABB me = this + from;

            // o is the voxel centre, and cdir points from o to the nearest point of the placed
            // box. cdir is zero when the box contains the centre.
            Vector3 o = new Vector3(voxel.X + 0.5f, voxel.Y + 0.5f, voxel.Z + 0.5f);
            Vector3 pmin = me.Closest(o);
            Vector3 cdir = pmin - o;
            if (me.TestAABBVoxel(voxel))
            {
                collision.sphereCenter = from;
                collision.voxel = voxel;
                collision.intersectionPoint = pmin;
                collision.t = 0.0f;
                collision.overlap = true;
                collision.closest = cdir;
                
                // When from lies in this very cell, the code reports a fixed result, face Up with
                // sqrPenetration 1, without measuring anything.
                Vector3i fromPos = new Vector3i(Mathf.FloorToInt(from.x), Mathf.FloorToInt(from.y), Mathf.FloorToInt(from.z));
                if (voxel == fromPos) {
                    collision.sqrPenetration = 1f;
                    collision.face = Up;
                    return true;
                }
                
                // compute smallest penetration
                int minDim = -1;
                float minVal = 0;
                
                // Picks the axis with the largest |cdir| component, which is where the box sits
                // furthest off the voxel centre. A zero vector leaves minDim at -1.
                for (int i=0; i<3; i++) {
                    float vnd = Mathf.Abs(cdir[i]);
                    if (vnd > minVal) {
                        minDim = i;
                        minVal = vnd;
                    }
                }
                
                // The box covers the voxel centre, so the axis is chosen instead from the voxel's
                // point nearest from, measured from the centre.
                if (minDim == -1) {
                    pmin = VoxelClosest(voxel, from);
                    cdir = pmin - o;
                    
                    for (int i=0; i<3; i++) {
                        float vnd = Mathf.Abs(cdir[i]);
                        if (vnd > minVal) {
                            minDim = i;
                            minVal = vnd;
                        }
                    }
                }
                
                // If there is still no axis, the code defaults to y and face Up.
                if (minDim == -1) {
                    minDim = 1;
                    face = Up;
                } else {
                    // A positive or zero offset means the box lies on the high side of the cell,
                    // so the face is East, Up or North.
                    face = minDim << 1;
                    if (cdir[minDim] >= 0.0f)
                        face++;
                }
                
                // min and max are offsets from from. end is the gap on minDim between the cell face
                // on the box's side and the placed box side facing the centre.
                float end = cdir[minDim] > 0.0f ? min[minDim] : max[minDim];
                // Example: voxel y = 3 (so o.y = 3.5), min.y = -0.5 and from.y = 4.2, with the box
                // covering the centre on x and z. The box bottom is at 3.7, cdir.y = 0.2 and the
                // face is Up. Then end = -0.5 + 4.2 - 4.0 = -0.3, so sqrPenetration is 0.09.
                end += from[minDim] - (o[minDim] + (cdir[minDim] > 0.0f ? 0.5f : -0.5f));
                collision.sqrPenetration = end * end;
                collision.face = face;
                return true;
            }

            // sphereCenter becomes the box position at first contact, and intersectionPoint is the
            // cell point nearest it. overlap and sqrPenetration are not written on this path, so
            // they keep the values the caller passed in.
            if (IntersectMovingAABBAABB(me, voxel, dir, out tfirst, out tlast, out face))
            {
                collision.sphereCenter = from + dir * tfirst;
                collision.voxel = voxel;
                collision.intersectionPoint = VoxelClosest(voxel, collision.sphereCenter);
                collision.t = tfirst;
                collision.face = face;
                collision.closest = cdir;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Translates both corners. SweepTest uses this to place offset extents at a world
        /// position.
        /// </summary>
        public static AABB operator +(AABB v1, Vector3 v2)
        {
            return new AABB(v1.min + v2, v1.max + v2);
        }
    }
}
