using System.Collections.Generic;
using Syravia.Host;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using Syravia.Terrain.collider;
using Syravia.Terrain.generator;
using UnityEngine;
using Xunit;

namespace Syravia.Tests
{
    /// <summary>
    /// Bodies moving through the flat world: grass at y = -1 under (2, 2), open sky above it, and
    /// a rock wall at x = 4 for y 0..2 and z 1..3.
    /// </summary>
    public class ColliderTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with a fresh world, the
        /// wall and an empty hits list.
        /// </summary>
        private readonly World world = new World(new ChunkGeneratorFlat("test"));
        private readonly List<TerrainColliderHit> hits = new List<TerrainColliderHit>();

        public ColliderTests()
        {
            Dictionary<Vector3i, Block> wall = new Dictionary<Vector3i, Block>();
            for (int y = 0; y <= 2; y++)
                for (int z = 1; z <= 3; z++)
                    wall[new Vector3i(4, y, z)] = new Block(BlockTypes.Rock);
            world.Modify(wall);
        }

        private AABBTerrainCollider Box()
        {
            // The position is the feet: the box reaches 0.3 each way in x and z and 1.8 up.
            AABBTerrainCollider box = new AABBTerrainCollider(new AABB(new Vector3(-0.3f, 0f, -0.3f), new Vector3(0.3f, 1.8f, 0.3f)), world);
            box.OnCollide += hit => hits.Add(new TerrainColliderHit(hit.voxel, hit.block, hit.normal, hit.velocity, hit.point, hit.overlap));
            return box;
        }

        private EllipseTerrainCollider Ellipse()
        {
            // Unlike the box, this collider's ClipMove takes start and end positions and returns
            // where the body ends, not a delta.
            EllipseTerrainCollider body = new EllipseTerrainCollider(new Vector3(0.4f, 0.9f, 0.4f), world);
            body.OnCollide += hits.Add;
            return body;
        }

        [Fact]
        public void BoxFallsOntoTheGroundAndStopsOnTop()
        {
            CollisionFlags flags;
            // The ground's top is y = 0, so a fall of 5 from y = 3 is clipped to about -3 and
            // stops just above the grass.
            Vector3 delta = Box().ClipMove(new Vector3(2.5f, 3f, 2.5f), new Vector3(0f, -5f, 0f), out flags);
            Assert.Equal(-3f, delta.y, 3);
            Assert.True(3f + delta.y > 0f);
            Assert.Equal(CollisionFlags.CollidedBelow, flags);
            Assert.Equal(new Vector3i(2, -1, 2), hits[0].voxel);
            Assert.Same(BlockTypes.Sod, hits[0].block.type);
            Assert.Equal(BlockFace.normal[BlockFace.ymin], hits[0].normal);
        }

        [Fact]
        public void BoxStopsShortOfAWallAndSlidesAlongIt()
        {
            CollisionFlags flags;
            // Starting 0.001 above the ground keeps the floor out of the sideways move. The box's
            // +x side is at 2.8 and the wall face at 4, so 1.2 of the 3 is allowed.
            Vector3 start = new Vector3(2.5f, 0.001f, 2.5f);
            Vector3 delta = Box().ClipMove(start, new Vector3(3f, 0f, 0f), out flags);
            Assert.Equal(4f - 2.8f, delta.x, 3);
            Assert.True(2.8f + delta.x < 4f);
            Assert.Equal(CollisionFlags.CollidedSides, flags);
            // The box covers z 2.2..2.8 and y 0.001..1.801, so it meets the wall's z = 2 column,
            // lowest voxel first.
            Assert.Equal(new Vector3i(4, 0, 2), hits[0].voxel);

            // Only the blocked x part is cut; the 0.5 along z is kept whole.
            delta = Box().ClipMove(start, new Vector3(3f, 0f, 0.5f), out flags);
            Assert.Equal(4f - 2.8f, delta.x, 3);
            Assert.Equal(0.5f, delta.z, 5);
        }

        [Fact]
        public void BoxInsideABlockIsPushedOutOverFrames()
        {
            // The box spans y 0.6..2.4, so it starts inside this rock, whose top is y = 1.
            world[2, 0, 2] = new Block(BlockTypes.Rock);
            AABBTerrainCollider box = Box();
            // A fixed frame time keeps the number of frames the push-out takes repeatable.
            Time.deltaTime = 0.02f;
            Vector3 position = new Vector3(2.5f, 0.6f, 2.5f);
            CollisionFlags flags;
            int frames = 0;
            do
            {
                position += box.ClipMove(position, Vector3.zero, out flags);
                frames++;
            } while (flags != CollisionFlags.None && frames < 100);
            // More than ten frames means the push-out is gradual, not done in one call.
            Assert.True(frames > 10);
            Assert.True(position.y >= 1f);
        }

        [Fact]
        public void ResetForcesTheOverlapCheck()
        {
            AABBTerrainCollider box = Box();
            Time.deltaTime = 0.02f;
            Vector3 position = new Vector3(2.5f, 0.5f, 2.5f);
            CollisionFlags flags;
            box.ClipMove(position, Vector3.zero, out flags);
            // This rock is placed after the first call, so the still body ignores it until Reset.
            world[2, 0, 2] = new Block(BlockTypes.Rock);
            box.ClipMove(position, Vector3.zero, out flags);
            Assert.Equal(CollisionFlags.None, flags);
            box.Reset();
            Vector3 delta = box.ClipMove(position, Vector3.zero, out flags);
            Assert.Equal(CollisionFlags.CollidedBelow, flags);
            Assert.True(delta.y > 0f);
        }

        [Fact]
        public void EllipseLandsOnTheGroundAndReportsTheHit()
        {
            CollisionFlags flags;
            // Landing leaves the center one vertical radius, 0.9, above the ground top at 0.
            Vector3 end = Ellipse().ClipMove(new Vector3(2.5f, 3f, 2.5f), new Vector3(2.5f, -2f, 2.5f), out flags);
            Assert.Equal(0.9f, end.y, 2);
            Assert.Equal(2.5f, end.x, 4);
            Assert.Equal(CollisionFlags.Above, flags);
            Assert.Equal(new Vector3i(2, -1, 2), hits[0].voxel);
            Assert.Same(BlockTypes.Sod, hits[0].block.type);
            Assert.Equal(new Vector3i(0, 1, 0), hits[0].normal);
        }

        [Fact]
        public void EllipseSlidesAlongAWallAndMovesFreelyElsewhere()
        {
            CollisionFlags flags;
            // The wall face is at x = 4 and the horizontal radius is 0.4, so x stops near 3.6
            // while z carries on past 3.
            Vector3 end = Ellipse().ClipMove(new Vector3(2.5f, 1f, 2.5f), new Vector3(4.5f, 1f, 3.5f), out flags);
            Assert.Equal(CollisionFlags.Sides, flags);
            Assert.True(end.x < 3.61f);
            Assert.True(end.z > 3f);
            Assert.Equal(new Vector3i(-1, 0, 0), hits[0].normal);

            hits.Clear();
            end = Ellipse().ClipMove(new Vector3(2.5f, 3f, 2.5f), new Vector3(1.5f, 4f, 2f), out flags);
            Assert.Equal(CollisionFlags.None, flags);
            Assert.Empty(hits);
            Assert.Equal(1.5f, end.x, 4);
            Assert.Equal(4f, end.y, 4);
            Assert.Equal(2f, end.z, 4);
        }

        [Fact]
        public void EllipseReportsTheWorldNormalAtTheWallsTopEdge()
        {
            CollisionFlags flags;
            Ellipse().ClipMove(new Vector3(2.5f, 4.5f, 2.5f), new Vector3(4.5f, 2.5f, 2.5f), out flags);
            // This still body overlaps the wall's top edge at x = 4, y = 3, and the overlap normal
            // points diagonally up and out.
            Ellipse().ClipMove(new Vector3(3.8f, 3.6f, 2.5f), new Vector3(3.8f, 3.6f, 2.5f), out flags);
            Assert.Equal(new Vector3i(4, 2, 2), hits[0].voxel);
            Assert.Equal(new Vector3i(-1, 0, 0), hits[0].normal);
            Assert.True(hits[1].overlap);
            Assert.Equal(new Vector3i(-1, 1, 0), hits[1].normal);
        }
    }
}
