/*
 * Collision tests of an ellipsoid against voxels, done in a space scaled by the inverse radii so
 * that the ellipsoid becomes a unit sphere. CheckVoxel scales the voxel cell into that space and
 * first checks for a sphere already overlapping it. It then sweeps the sphere along
 * position→destination with IntersectMovingSphereAABB, which grows the box by the radius,
 * ray-tests the grown box, and refines edge and corner hits with capsule and sphere tests.
 * Positions are used as given, so callers must pass them already scaled, and bestt caps how far
 * along the move a hit may count.
 */
using System;
using UnityEngine;

namespace Syravia.MathLib {
    [System.CLSCompliant(false)]
    public class CollisionPacket
    {
        /// <summary>
        /// CheckVoxel returns this result, and t is 0 for an overlap at the start.
        /// </summary>
        public class Collision
        {
            public float t = 0.0f;
            public Vector3 intersectionPoint;
            public Vector3 sphereCenter;
            public Vector3i voxel;
            public bool overlap = false;
            public float sqrPenetration = 0;
        }

        /// <summary>
        /// Epsilon is the tangency tolerance on the discriminant in intersectSegmentSphere.
        /// Epsilon2 is the smaller tolerance that IsZero uses.
        /// </summary>
        public const float Epsilon = 1e-4f;
        private const float Epsilon2 = 1e-7f;

        public readonly Vector3 eRadius;
        public readonly Vector3 eRadiusInv;

        public CollisionPacket(Vector3 eRadius)
        {
            this.eRadius = eRadius;
            // A zero radius component gives an infinite inverse.
            this.eRadiusInv = new Vector3(1f / eRadius.x, 1f / eRadius.y, 1f / eRadius.z);
        }

        /// <summary>
        /// Returns null when the sphere neither overlaps the cell nor reaches it within bestt. An
        /// overlap is checked first and takes priority over a sweep hit, so its t is 0.
        /// </summary>
        public Collision CheckVoxel(Vector3i voxel, Vector3 position, Vector3 destination, float bestt)
        {
            Vector3 p = new Vector3(voxel.X, voxel.Y, voxel.Z);
            Vector3 d = destination - position;
            // Scaling the cell corners by the inverse radii maps the unit voxel into ellipsoid
            // space, where its sides need no longer be equal.
            Vector3 pmin = Vector3.Scale(p, eRadiusInv);
            Vector3 pmax = Vector3.Scale(p + new Vector3(1, 1, 1), eRadiusInv);
            AABB voxBox = new AABB(pmin, pmax);

            Collision collision;
            if (CheckSphereToAABB(voxBox, position, out collision))
            {
                collision.voxel = voxel;
                return collision;
            }

            float t1;
            if (IntersectMovingSphereAABB(position, d, voxBox, bestt, out t1))
            {
                collision = new Collision();
                collision.sphereCenter = position + d * t1;
                collision.voxel = voxel;
                collision.intersectionPoint = voxBox.Closest(collision.sphereCenter);
                collision.t = t1;
                return collision;
            }
            return null;
        }

        private bool IntersectMovingSphereAABB(Vector3 sc, Vector3 d, AABB b, float bestt, out float t)
        {
            // Growing the box by the unit radius on every side turns the sphere sweep into a ray
            // test. A miss on the grown box is a sure miss. A hit is exact only on a face region,
            // so edge and corner regions are tested separately below.
            Vector3 min = new Vector3(b.min.x - 1, b.min.y - 1, b.min.z - 1);
            Vector3 max = new Vector3(b.max.x + 1, b.max.y + 1, b.max.z + 1);
            AABB marginalBox = new AABB(min, max);
            Vector3 point;
            if (!IntersectRayAABB(sc, d, marginalBox, out t, out point))
                return false;
            if ((t > bestt) || (t < 0.0f))
                return false;

            // lowBits and highBits mark, per axis, whether the entry point lies below or above the
            // original box. An axis cannot be in both, so their sum equals their union, and its
            // bit count is the number of axes lying outside.
            int lowBits = 0;
            int highBits = 0;
            if (point.x < b.min.x)
                lowBits |= 1;
            if (point.x > b.max.x)
                highBits |= 1;
            if (point.y < b.min.y)
                lowBits |= 1 << 1;
            if (point.y > b.max.y)
                highBits |= 1 << 1;
            if (point.z < b.min.z)
                lowBits |= 1 << 2;
            if (point.z > b.max.z)
                highBits |= 1 << 2;

            int intersectionFlags = lowBits + highBits;

            Vector3 a = sc;
            Vector3 target = sc + d;
            // Corner region: Corner(highBits) is that corner, so test the three edges leaving it.
            // A res above 1 or above bestt means no hit.
            if (intersectionFlags == 7)
            {
                float res = 2.0f;
                if (IntersectSegmentCapsule(a, target, b.Corner(highBits), b.Corner(highBits ^ (1 << 0)), 1, out t))
                    res = Mathf.Min(t, res);
                if (IntersectSegmentCapsule(a, target, b.Corner(highBits), b.Corner(highBits ^ (1 << 1)), 1, out t))
                    res = Mathf.Min(t, res);
                if (IntersectSegmentCapsule(a, target, b.Corner(highBits), b.Corner(highBits ^ (1 << 2)), 1, out t))
                    res = Mathf.Min(t, res);
                if (res > 1.0f || res > bestt)
                    return false;
                t = res;
                return true;
            }
            // Zero or one axis lies outside, so the entry is on a grown face and the ray t stands.
            if ((intersectionFlags & (intersectionFlags - 1)) == 0)
            {
                return true;
            }
            // Two axes lie outside, so the box edge they share is tested as a capsule. For
            // example, x low and y high (lowBits 1, highBits 2) give Corner(6) = (min.x, max.y,
            // max.z) and Corner(2) = (min.x, max.y, min.z), which is the edge at x = min and y =
            // max running along z.
            return IntersectSegmentCapsule(a, target, b.Corner(lowBits ^ 7), b.Corner(highBits), 1f, out t) && t <= bestt;
        }

        /// <summary>
        /// t starts at 0 and tmax at 2, so only parameters in [0, 2] of rayDir count. t is the
        /// entry parameter, or 0 when rayStart already lies inside the box, and p is the point at
        /// t.
        /// </summary>
        private bool IntersectRayAABB(Vector3 rayStart, Vector3 rayDir, AABB box, out float t, out Vector3 p)
        {
            t = 0.0f;
            p = new Vector3(0, 0, 0);

            float tmax = 2.0f;
            if (!_IntersectSlab1D(rayStart.x, rayDir.x, box.min.x, box.max.x, ref t, ref tmax))
                return false;
            if (!_IntersectSlab1D(rayStart.y, rayDir.y, box.min.y, box.max.y, ref t, ref tmax))
                return false;
            if (!_IntersectSlab1D(rayStart.z, rayDir.z, box.min.z, box.max.z, ref t, ref tmax))
                return false;

            p = rayStart + t * rayDir;
            return true;
        }

        /// <summary>
        /// Narrows [tmin, tmax] to the parameters where the ray lies between the two planes. For
        /// example, start 0, dir 2 and extents 1 and 3 give 0.5 to 1.5. A ray parallel to the slab
        /// passes only if it starts between the planes.
        /// </summary>
        private bool _IntersectSlab1D(float rayStart, float rayDir, float minExtent, float maxExtent, ref float tmin, ref float tmax)
        {
            if (IsZero(rayDir))
            {
                if (rayStart < minExtent || rayStart > maxExtent)
                    return false;
            }
            else
            {
                float id = 1.0f / rayDir;
                float t1 = (minExtent - rayStart) * id;
                float t2 = (maxExtent - rayStart) * id;
                if (t1 > t2)
                {
                    float x = t1;
                    t1 = t2;
                    t2 = x;
                }
                if (t1 > tmin) tmin = t1;
                if (t2 < tmax) tmax = t2;
                if (tmin > tmax) return false;
            }
            return true;
        }

        /// <summary>
        /// Solves |p + t·d - s_c|² = r² for the first t on the segment [0, 1]. A start inside the
        /// sphere returns true with t = 0. The closest-point check rejects segments that pass wide
        /// before the quadratic is solved.
        /// </summary>
        private bool intersectSegmentSphere(Vector3 p, Vector3 d, Vector3 s_c, float r, out float t)
        {
            t = 0.0f;

            Vector3 tv = p - s_c;
            if (tv.sqrMagnitude < r * r)  // origin is inside sphere
                return true;

            float dl = d.sqrMagnitude;
            if (dl < 1e-8f) // point
                return false;

            float dt = Vector3.Dot(s_c - p, d) / d.sqrMagnitude;
            dt = clamp(dt, 0.0f, 1.0f);

            Vector3 a = d * dt + p;
            tv = a - s_c;
            if (tv.sqrMagnitude > r * r)
                return false;

            float b = 2.0f * Vector3.Dot(d, p - s_c);
            // c expands |p - s_c|² - r², so dl, b and c are the quadratic, linear and constant
            // terms of the equation.
            float c = s_c.sqrMagnitude + p.sqrMagnitude - 2.0f * Vector3.Dot(s_c, p) - r * r;
            float dis = b * b - 4.0f * dl * c;

            t = 0f;
            if (dis < 0.0f)
                return false;
            if (dis < Epsilon) // one root (one intersection, plus or minus epsilon)
            {
                t = -b / (2.0f * dl);
                return (t >= 0f && t <= 1.0f);
            }
            // the ray can intersect in two places
            float x = Mathf.Sqrt(dis);
            // The smaller root is the entry, and the strict bounds reject a hit exactly at either
            // end of the segment.
            float t1 = (-b + x) / (2.0f * dl);
            float t2 = (-b - x) / (2.0f * dl);
            t = Mathf.Min(t1, t2);
            return (t < 1.0f && t > 0.0f);
        }

        /// <summary>
        /// Tests segment sa→sb against the capsule of radius r around p→q, with t as a fraction of
        /// the segment. If the whole segment lies past one end along the axis, only that end's
        /// sphere can be hit.
        /// </summary>
        private bool IntersectSegmentCapsule(Vector3 sa, Vector3 sb, Vector3 p, Vector3 q, float r, out float t)
        {
            Vector3 d = q - p, m = sa - p, n = sb - sa;
            float md = Vector3.Dot(m, d);
            float nd = Vector3.Dot(n, d);
            float dd = d.sqrMagnitude;

            t = 0.0f;

            if ((md < 0.0f) && (md + nd < 0.0f))
            {
                return intersectSegmentSphere(sa, n, p, r, out t);
            }
            if ((md > dd) && (md + nd > dd))
            {
                return intersectSegmentSphere(sa, n, q, r, out t);
            }

            // Quadratic for the infinite cylinder around the axis. dis is its leading term and is
            // zero when the segment is parallel to the axis or has no length. In that case c > 0
            // means the segment stays outside the cylinder.
            float nn = n.sqrMagnitude;
            float mn = Vector3.Dot(m, n);
            float dis = dd * nn - nd * nd;
            float k = m.sqrMagnitude - r * r;
            float c = dd * k - md * md;
            // In the parallel case, t comes from the cap sphere beyond which the start lies, or is
            // 0 when the start lies between the caps.
            if (IsZero(dis))
            {
                if (c > 0f)
                    return false;
                if (md < 0f)  // intersects p cap
                    intersectSegmentSphere(sa, n, p, r, out t);
                else if (md > dd) // intersects q cap
                    intersectSegmentSphere(sa, n, q, r, out t);
                else
                    t = 0.0f;
                return true;
            }
            float b = dd * mn - nd * md;
            float discr = b * b - dis * c;
            if (discr < 0.0f)
                return false;

            // This is the entering root. md + t·nd is the hit's position along the axis, scaled by
            // dd, so a value below 0 or above dd puts the hit on a cap.
            t = (-b - Mathf.Sqrt(discr)) / dis;
            float saveT = t; // always save the first intersection

            if (md + t * nd < 0.0f) // intersected p cap
            {
                return intersectSegmentSphere(sa, n, p, r, out t);
            }
            else if (md + t * nd > dd) // intersected q cap
            {
                return intersectSegmentSphere(sa, n, q, r, out t);
            }

            t = saveT;
            return (t >= 0f && t <= 1f);
        }

        /// <summary>
        /// The interval is open, so ±Epsilon2 itself does not count as zero.
        /// </summary>
        private bool IsZero(float v)
        {
            return v > -Epsilon2 && v < Epsilon2;
        }

        private float clamp(float v, float min, float max)
        {
            v = v < min ? min : v;
            return v > max ? max : v;
        }

        /// <summary>
        /// Unit-sphere overlap: basePoint lies within distance 1 of the box. When the centre is in
        /// or on the box, Q equals basePoint and gives no direction, so the box centre is used
        /// instead. sqrPenetration is 1 - d², so a distance of 0.6 gives 0.64.
        /// </summary>
        private bool CheckSphereToAABB(AABB box, Vector3 basePoint, out Collision collision)
        {
            Vector3 Q = box.Closest(basePoint);
            float distance2 = (Q - basePoint).sqrMagnitude;
            if (distance2 < 1.0f)
            {
                collision = new Collision();
                if (IsZero(distance2))
                    collision.intersectionPoint = box.Center();
                else
                    collision.intersectionPoint = Q;
                collision.t = 0;
                collision.sphereCenter = basePoint;
                collision.overlap = true;
                collision.sqrPenetration = 1.0f - distance2;
                return true;
            }
            collision = null;
            return false;
        }

    }
}
