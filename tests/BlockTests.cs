using System.Collections.Generic;
using Syravia.Host;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using Syravia.Terrain.generator;
using Xunit;

namespace Syravia.Tests
{
    /// <summary>
    /// Blocks tick as the game ticks them: Tick through the world, then the changes applied with
    /// Modify. The flat world has open sky from y = 0 up and grass at y = -1 under (2, 2).
    /// </summary>
    public class BlockTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts from an unedited flat
        /// world.
        /// </summary>
        private readonly World world = new World(new ChunkGeneratorFlat("test"));

        private void Tick(int x, int y, int z)
        {
            Dictionary<Vector3i, Block> changes = new Dictionary<Vector3i, Block>();
            // The type is read from the world, so the block's current type ticks. Its changes
            // apply only after Tick returns.
            world[x, y, z].type.Tick(world, x, y, z, changes);
            world.Modify(changes);
        }

        private void Set(int x, int y, int z, BlockType type, byte data = 0)
        {
            // This goes through the indexer setter, which calls Modify, so the edit is also
            // recorded as a saved edit.
            world[x, y, z] = new Block(type, data);
        }

        [Fact]
        public void CatalogueIdsFollowTheArrayAndNamesResolve()
        {
            for (int i = 0; i < BlockTypes.blocks.Length; i++)
            {
                Assert.Equal(i, BlockTypes.blocks[i].id);
                // An id must equal its array index so a lookup by byte finds the block. The (byte)
                // cast wraps past 255.
                Assert.Same(BlockTypes.blocks[i], BlockTypes.GetBlockType((byte)i));
            }
            Assert.Same(BlockTypes.Sod, BlockTypes.GetByName("Grass"));
            Assert.Same(BlockTypes.None, BlockTypes.GetByName("Air"));
            Assert.Same(BlockTypes.Water, BlockTypes.GetByName("water"));
            // Name lookup is case-sensitive: "water" resolves, "Water" throws.
            Assert.Throws<KeyNotFoundException>(() => BlockTypes.GetByName("Water"));
        }

        [Fact]
        public void SandFallsThroughAirAndWaterSettlesAndPullsTheSandAbove()
        {
            Set(2, 0, 2, BlockTypes.Water);
            Set(2, 2, 2, BlockTypes.Sand, 64);
            Set(2, 3, 2, BlockTypes.Sand);

            // The moving sand (data 64) drops into air and leaves air behind. The resting sand
            // above is set moving with data 64.
            Tick(2, 2, 2);
            Assert.Same(BlockTypes.None, world[2, 2, 2].type);
            Assert.Same(BlockTypes.Sand, world[2, 1, 2].type);
            Assert.Equal(64, world[2, 1, 2].data);
            Assert.Equal(64, world[2, 3, 2].data);

            // Sand trades places with water rather than stopping on it.
            Tick(2, 1, 2);
            Assert.Same(BlockTypes.Water, world[2, 1, 2].type);
            Assert.Same(BlockTypes.Sand, world[2, 0, 2].type);

            // On the grass at y = -1 the sand settles, and its data goes to 0.
            Tick(2, 0, 2);
            Assert.Same(BlockTypes.Sand, world[2, 0, 2].type);
            Assert.Equal(0, world[2, 0, 2].data);
        }

        [Fact]
        public void MoonSandFallsAndPullsSandAbove()
        {
            Set(2, 1, 2, BlockTypes.MoonSand, 64);
            Set(2, 2, 2, BlockTypes.Sand);
            // Moon sand behaves like sand: it drops and sets the sand above it moving.
            Tick(2, 1, 2);
            Assert.Same(BlockTypes.MoonSand, world[2, 0, 2].type);
            Assert.Equal(64, world[2, 2, 2].data);
            Tick(2, 0, 2);
            Assert.Equal(0, world[2, 0, 2].data);
        }

        [Fact]
        public void SpongeClearsLiquidInItsShellShrinksAndTurnsToMoss()
        {
            Set(2, 5, 2, BlockTypes.Sponge, 3);
            Set(3, 6, 2, BlockTypes.Water);
            Set(3, 5, 2, BlockTypes.Water);
            Set(2, 5, 4, BlockTypes.Rock);

            // With data 3 the first tick clears the water at (3, 6, 2) but not (3, 5, 2). Rock is
            // left alone, and data drops to 2.
            Tick(2, 5, 2);
            Assert.Same(BlockTypes.None, world[3, 6, 2].type);
            Assert.Same(BlockTypes.Water, world[3, 5, 2].type);
            Assert.Same(BlockTypes.Rock, world[2, 5, 4].type);
            Assert.Equal(2, world[2, 5, 2].data);

            // The second tick clears (3, 5, 2). The third turns the sponge to moss.
            Tick(2, 5, 2);
            Assert.Same(BlockTypes.None, world[3, 5, 2].type);
            Tick(2, 5, 2);
            Assert.Same(BlockTypes.Moss, world[2, 5, 2].type);
        }

        [Fact]
        public void SwampFallsSpreadsWithEnergyAndRestsWithout()
        {
            Set(2, 3, 2, BlockTypes.Swamp, 60);
            // Swamp falls through air and keeps its data of 60.
            Tick(2, 3, 2);
            Assert.Same(BlockTypes.None, world[2, 3, 2].type);
            Assert.Same(BlockTypes.Swamp, world[2, 2, 2].type);
            Assert.Equal(60, world[2, 2, 2].data);

            Set(2, 0, 2, BlockTypes.Swamp, 60);
            // On ground, swamp with energy spreads sideways, and its own data drops from 60 to 50.
            Tick(2, 0, 2);
            Assert.Same(BlockTypes.Swamp, world[3, 0, 2].type);
            Assert.Same(BlockTypes.Swamp, world[2, 0, 1].type);
            Assert.Equal(50, world[2, 0, 2].data);

            Set(6, 0, 6, BlockTypes.Swamp, 0);
            // With data 0 the swamp stays put, and the open sky beside it stays Sunlit.
            Tick(6, 0, 6);
            Assert.Same(BlockTypes.Sunlit, world[7, 0, 6].type);
            Assert.Same(BlockTypes.Swamp, world[6, 0, 6].type);
        }

        [Fact]
        public void FireSpreadsToFlamableBlocksAndBurnsOut()
        {
            world[2, 3, 2] = BlockTypes.Plank.SetBlockFire(new Block(BlockTypes.Plank));
            Set(3, 3, 2, BlockTypes.Plank);
            Set(1, 3, 2, BlockTypes.Snow);
            Set(2, 4, 2, BlockTypes.Rock);

            // The burning plank burns out to air and lights the plank beside it. Snow melts to
            // water and rock does not catch.
            Tick(2, 3, 2);
            Assert.Same(BlockTypes.None, world[2, 3, 2].type);
            Assert.True(BlockTypes.Plank.IsOnFire(world[3, 3, 2].data));
            Assert.Same(BlockTypes.Water, world[1, 3, 2].type);
            Assert.Same(BlockTypes.Rock, world[2, 4, 2].type);
            Assert.False(BlockTypes.Rock.IsOnFire(world[2, 4, 2].data));

            world[5, 3, 5] = BlockTypes.SpaceSod.SetBlockFire(new Block(BlockTypes.SpaceSod));
            // Burnt SpaceSod becomes SpaceDirt rather than air.
            Tick(5, 3, 5);
            Assert.Same(BlockTypes.SpaceDirt, world[5, 3, 5].type);

            Block tnt = new Block(BlockTypes.TNT);
            // Unlit TNT schedules no tick. Once on fire it schedules one at 5.
            Assert.Equal(0f, tnt.type.tickSchedule(tnt.data));
            Assert.Equal(5f, tnt.type.tickSchedule(tnt.type.SetBlockFire(tnt).data));
            // IsOnFire reads data per type. For RedLeaves, data 0 already counts as on fire.
            Assert.True(BlockTypes.RedLeaves.IsOnFire(0));
        }

        [Fact]
        public void SurfacesFollowNeighboursAndData()
        {
            // A rock neighbour hides the sod's top, and water beside water hides its face. Glass
            // still shows against water.
            Assert.Equal(Surface.NONE, BlockTypes.Sod.GetSurface(BlockTypes.Rock, (int)Direction.TOP_FACE));
            Assert.Equal(Surface.NONE, BlockTypes.Water.GetSurface(BlockTypes.Water, (int)Direction.TOP_FACE));
            Assert.True(BlockTypes.Glass.GetSurface(BlockTypes.Water, (int)Direction.TOP_FACE) != Surface.NONE);
            // A sod side face toward open air comes back Unknown and is left to the chunk-aware
            // form.
            Assert.Equal(Surface.Unknown, BlockTypes.Sod.GetSurface(BlockTypes.Sunlit, (int)Direction.BACK_FACE));

            // The grass at y = -1 sits at local y 31 of the chunk below the origin, since -1 & 31
            // is 31.
            Chunk chunk = world.ChunkAt(2, -1, 2);
            Surface top = BlockTypes.Sod.surfaces[(int)Direction.TOP_FACE];
            Assert.NotEqual(top, BlockTypes.Sod.GetSurface(chunk, 2, 31, 2, (int)Direction.BACK_FACE));
            Set(2, -2, 1, BlockTypes.Rock);
            // Rock at (2, -2, 1) makes the sod's back face take the top surface.
            Assert.Equal(top, BlockTypes.Sod.GetSurface(chunk, 2, 31, 2, (int)Direction.BACK_FACE));

            Set(2, 0, 2, BlockTypes.SpaceSod, 21);
            // The data byte 21 comes back as the face hue.
            Assert.Equal(21, BlockTypes.SpaceSod.GetSurface(world.ChunkAt(2, 0, 2), 2, 0, 2, (int)Direction.TOP_FACE).Hue);
        }

        [Fact]
        public void BlockLightStaysInRangePerChannel()
        {
            BlockLight a = new BlockLight(15, 3, 0, 1);
            BlockLight b = new BlockLight(2, 5, 1, 0);
            // Each channel is clamped to 0..15: 3 - 5 gives 0, and 15 + 2 gives 15.
            Assert.Equal(new BlockLight(13, 0, 0, 1), a - b);
            Assert.Equal(new BlockLight(14, 2, 0, 0), a - 1);
            Assert.Equal(new BlockLight(15, 5, 2, 3), a + 2);
            Assert.Equal(new BlockLight(15, 5, 1, 1), a.max(b));
            Assert.True(a.canSpread());
            // With every channel at 1, light cannot spread further.
            Assert.False(new BlockLight(1, 1, 1, 1).canSpread());
        }
    }
}
