/*
 * Checks the math library against hand-worked cases. Seeded noise must be repeatable per seed, and
 * its analytic gradient must match finite differences. Swept boxes and spheres must report the
 * first contact time, the face hit and the overlap depth against unit voxels. Quaternion, plane,
 * sorting and bounds helpers must return the values worked out below, and no test changes state
 * that another reads.
 */
using System.Collections.Generic;
using Syravia.MathLib;
using UnityEngine;
using Xunit;
using Quaternion = Syravia.MathLib.Quaternion;

namespace Syravia.Tests
{
    public class MathTests
    {
        [Fact]
        public void NoiseIsSeededAndItsDerivativesMatchItsSlope()
        {
            Noise2D a = new Noise2D(new Prng("a"));
            Noise3D a3 = new Noise3D(new Prng("a"));
            // Same seed string gives the same value; a different string changes it at this point.
            Assert.Equal(a.Noise(3.3, 7.7), new Noise2D(new Prng("a")).Noise(3.3, 7.7));
            Assert.Equal(a3.Noise(3.3, 7.7, 1.1), new Noise3D(new Prng("a")).Noise(3.3, 7.7, 1.1));
            Assert.NotEqual(a.Noise(3.3, 7.7), new Noise2D(new Prng("b")).Noise(3.3, 7.7));
            Assert.NotEqual(a3.Noise(3.3, 7.7, 1.1), new Noise3D(new Prng("b")).Noise(3.3, 7.7, 1.1));

            // Central differences with h = 0.001 have an error of order h², well inside the two
            // decimal places asked of each derivative.
            const double h = 1e-3;
            double x = 3.3, y = 7.7, z = 1.1;
            Noise2D.Value v2 = a.DNoise(x, y);
            Assert.Equal(a.Noise(x, y), v2.value, 5);
            Assert.Equal((a.Noise(x + h, y) - a.Noise(x - h, y)) / (2 * h), v2.dx, 2);
            Assert.Equal((a.Noise(x, y + h) - a.Noise(x, y - h)) / (2 * h), v2.dy, 2);
            Noise3D.Value v3 = a3.DNoise(x, y, z);
            Assert.Equal(a3.Noise(x, y, z), v3.value, 5);
            Assert.Equal((a3.Noise(x + h, y, z) - a3.Noise(x - h, y, z)) / (2 * h), v3.dx, 2);
            Assert.Equal((a3.Noise(x, y + h, z) - a3.Noise(x, y - h, z)) / (2 * h), v3.dy, 2);
            Assert.Equal((a3.Noise(x, y, z + h) - a3.Noise(x, y, z - h)) / (2 * h), v3.dz, 2);
        }

        [Fact]
        public void Noise2AndNoise3GiveIndependentComponents()
        {
            Noise2D n2 = new Noise2D(new Prng("a"));
            Noise3D n3 = new Noise3D(new Prng("a"));
            Vector2 v2 = n2.Noise2(3.3, 7.7);
            Vector3 v3 = n3.Noise3(3.3, 7.7, 1.1);
            // The first component equals the scalar Noise at the same point, while the components
            // differ from each other.
            Assert.Equal(n2.Noise(3.3, 7.7), v2.x);
            Assert.NotEqual(v2.x, v2.y);
            Assert.Equal(n3.Noise(3.3, 7.7, 1.1), v3.x);
            Assert.NotEqual(v3.x, v3.y);
            Assert.NotEqual(v3.y, v3.z);
            Assert.NotEqual(v3.x, v3.z);
        }

        /// <summary>
        /// A unit box whose origin is the centre of its bottom face, spanning y 0 to 1.
        /// </summary>
        private static readonly AABB Box = new AABB(new Vector3(-0.5f, 0f, -0.5f), new Vector3(0.5f, 1f, 0.5f));

        [Fact]
        public void SweepTestFindsTheFirstHitOverlapsAndMisses()
        {
            AABB.Collision c = new AABB.Collision();
            Vector3i floor = new Vector3i(0, -1, 0);
            // Moving down from y 2 to −1, the box's bottom meets the floor voxel's top at y 0
            // after 2 of the 3 units, so t = 2/3.
            Assert.True(Box.SweepTest(floor, new Vector3(0.5f, 2f, 0.5f), new Vector3(0.5f, -1f, 0.5f), ref c));
            Assert.Equal(2f / 3f, c.t, 5);
            Assert.Equal(AABB.Up, c.face);
            Assert.False(c.overlap);

            c = new AABB.Collision();
            // Start equals end, so nothing moves. The box at x 0.7 spans 0.2 to 1.2 and reaches
            // 0.2 into the voxel starting at x 1, and 0.2² = 0.04.
            Assert.True(Box.SweepTest(new Vector3i(1, 0, 0), new Vector3(0.7f, 0f, 0.5f), new Vector3(0.7f, 0f, 0.5f), ref c));
            Assert.True(c.overlap);
            Assert.Equal(AABB.West, c.face);
            Assert.Equal(0.04f, c.sqrPenetration, 5);

            c = new AABB.Collision();
            Assert.True(Box.SweepTest(floor, new Vector3(0.5f, -0.5f, 0.5f), new Vector3(0.5f, 1f, 0.5f), ref c));
            Assert.Equal(AABB.Up, c.face);
            Assert.Equal(1f, c.sqrPenetration);

            // c still holds the previous result; the box spans x 3 to 4 and never crosses the
            // voxel at x 0 to 1.
            Assert.False(Box.SweepTest(floor, new Vector3(3.5f, 2f, 0.5f), new Vector3(3.5f, -1f, 0.5f), ref c));
        }

        [Fact]
        public void CheckVoxelReportsHitsOverlapsAndMisses()
        {
            CollisionPacket packet = new CollisionPacket(new Vector3(1f, 1f, 1f));
            Vector3i voxel = new Vector3i(0, 0, 0);
            // With the packet size (1, 1, 1), the centre stops at y 2, one unit above the voxel
            // top, after 1 of the 4 units travelled, so t = 0.25.
            CollisionPacket.Collision hit = packet.CheckVoxel(voxel, new Vector3(0.5f, 3f, 0.5f), new Vector3(0.5f, -1f, 0.5f), 1f);
            Assert.NotNull(hit);
            Assert.False(hit.overlap);
            Assert.Equal(0.25f, hit.t, 5);
            Assert.Equal(2f, hit.sphereCenter.y, 5);

            // The last argument caps t: the same path returns null at 0.2 because its hit comes at
            // 0.25, and a path far to the side misses even at 1.
            Assert.Null(packet.CheckVoxel(voxel, new Vector3(0.5f, 3f, 0.5f), new Vector3(0.5f, -1f, 0.5f), 0.2f));
            Assert.Null(packet.CheckVoxel(voxel, new Vector3(5f, 3f, 5f), new Vector3(5f, -1f, 5f), 1f));
            // The grown box is met at t = 0.25, the rounded edge and corner only at 0.40 and 0.46.
            Assert.Null(packet.CheckVoxel(voxel, new Vector3(-1.5f, 2.5f, 0.5f), new Vector3(0.5f, 0.5f, 0.5f), 0.3f));
            Assert.Null(packet.CheckVoxel(voxel, new Vector3(-1.5f, 2.5f, -1.5f), new Vector3(0.5f, 0.5f, 0.5f), 0.3f));
            Assert.Equal(0.396f, packet.CheckVoxel(voxel, new Vector3(-1.5f, 2.5f, 0.5f), new Vector3(0.5f, 0.5f, 0.5f), 1f).t, 3);

            // A still centre 0.5 above the voxel top gives 0.75, matching 1² − 0.5².
            CollisionPacket.Collision overlap = packet.CheckVoxel(voxel, new Vector3(0.5f, 1.5f, 0.5f), new Vector3(0.5f, 1.5f, 0.5f), 1f);
            Assert.True(overlap.overlap);
            Assert.Equal(0.75f, overlap.sqrPenetration, 5);
        }

        [Fact]
        public void CapsuleCollidesOnlyWithinItsRadiusAndPushesAway()
        {
            Vector3i voxel = new Vector3i(0, 0, 0);
            // Centres at y 3 and y 2 do not collide; at 1.9 the push is straight up with force
            // 0.1, matching 2 − 1.9.
            Assert.False(new Capsule(new Vector3d(0.5, 3, 0.5), 1, 0.5).CollidesVoxel(voxel));
            Assert.False(new Capsule(new Vector3d(0.5, 2, 0.5), 1, 0.5).CollidesVoxel(voxel));
            Capsule.Collision c = new Capsule(new Vector3d(0.5, 1.9, 0.5), 1, 0.5).CollideVoxel(voxel);
            Assert.True(c.collides);
            Assert.Equal(1.0, c.normal.Y, 6);
            Assert.Equal(0.1f, c.force, 5);
            // On x, −1 − 0.5 = −1.5 floors to −2; on z, −0.5 − 0.5 gives −1.
            Assert.Equal(new Vector3i(-2, 0, -1), new Capsule(new Vector3d(-1, 1.5, -0.5), 1, 0.5).MinAABB());
        }

        [Fact]
        public void QuaternionProductsSlerpAndAngleAxis()
        {
            // i·j = k but j·i = −k, so the order of a product matters.
            Assert.True(Quaternion.i * Quaternion.j == Quaternion.k);
            Assert.True(Quaternion.j * Quaternion.i == -Quaternion.k);
            Assert.Equal(3f, (float)(Quaternion)3f);

            // Built from 1.0 and the z axis, q reads back through GetAngleAxis as angle 1 about z.
            Quaternion q = new Quaternion(1.0, new Vector3d(0, 0, 1));
            Assert.True(Quaternion.Slerp(Quaternion.one, q, 0f) == Quaternion.one);
            Quaternion end = Quaternion.Slerp(Quaternion.one, q, 1f);
            Assert.Equal(q.w, end.w, 5);
            Assert.Equal(q.z, end.z, 5);
            // Its float dot with itself rounds above 1.
            Quaternion small = new Quaternion(0.14, new Vector3d(0, 0, 1));
            Assert.True(Quaternion.Slerp(small, small, 0.5f) == small);

            double angle;
            Vector3d axis;
            q.GetAngleAxis(out angle, out axis);
            Assert.Equal(1.0, angle, 5);
            Assert.Equal(1.0, axis.Z, 5);
        }

        [Fact]
        public void PlaneDistanceAndFace()
        {
            Plane plane = new Plane(new Vector3d(0, 0, 0), new Vector3d(1, 1, 0), new Vector3d(0, 0, 1));
            // Both points share x and y, and their signed distances equal their z values, 2 and
            // −1.
            Assert.Equal(2.0, plane.signedDistanceTo(new Vector3d(0.5, 0.5, 2)), 9);
            Assert.Equal(-1.0, plane.signedDistanceTo(new Vector3d(0.5, 0.5, -1)), 9);
            // InFace is true far from the plane at z 5 yet false on it at x 2, so it tests
            // position across the plane, not distance from it.
            Assert.True(plane.InFace(new Vector3d(0.5, 0.5, 5)));
            Assert.False(plane.InFace(new Vector3d(2, 0.5, 0)));
        }

        [Fact]
        public void DistanceComparatorSortsNearestFirst()
        {
            List<Vector3i> cells = new List<Vector3i> { new Vector3i(5, 5, 5), new Vector3i(1, 0, 0), new Vector3i(3, 0, 0) };
            // Sorted by distance from the origin, the order is (1,0,0), (3,0,0), then (5,5,5).
            cells.Sort(new DistanceComparator(new Vector3i(0, 0, 0)));
            Assert.Equal(new Vector3i(1, 0, 0), cells[0]);
            Assert.Equal(new Vector3i(5, 5, 5), cells[2]);
        }

        [Fact]
        public void IntersectVoxelGivesThePushOut()
        {
            Vector3 push;
            // The bounds span x −0.5 to 0.5 and cover the voxel fully on y and z. They reach 0.5
            // into the voxel on x, so the push is −0.5 on x and 0 elsewhere.
            Bounds bounds = new Bounds(new Vector3(0f, 0.5f, 0.5f), new Vector3(1f, 1f, 1f));
            Assert.True(BoundsExtensions.IntersectVoxel(bounds, new Vector3i(0, 0, 0), out push));
            Assert.Equal(-0.5f, push.x);
            Assert.Equal(0f, push.y);
            Assert.False(BoundsExtensions.IntersectVoxel(bounds, new Vector3i(3, 0, 0)));
        }
    }
}
