using System.Collections.Generic;
using System.Linq;
using Syravia.Host;
using Syravia.MathLib;
using Syravia.Terrain;
using Syravia.Terrain.chunk;
using Syravia.Terrain.generator;
using Xunit;

namespace Syravia.Tests
{
    public class GenerationTests
    {
        /// <summary>
        /// Every test that reads this generator relies on seed "a" giving the same terrain each
        /// time.
        /// </summary>
        private readonly ChunkGeneratorV2 generator = new ChunkGeneratorV2("a", new StructureIndex());

        /// <summary>
        /// Places a bricks block with a glass arm on its +x side on every layer-0 pick, or nothing.
        /// </summary>
        private class MarkerIndex : IStructureIndex
        {
            private readonly CompressedStructure marker;

            /// <summary>
            /// With place false the marker stays null, so Pick returns null for every layer and no
            /// structure is placed.
            /// </summary>
            public MarkerIndex(bool place)
            {
                if (!place)
                    return;
                Block[,,] blocks = new Block[2, 1, 1];
                blocks[0, 0, 0] = new Block(BlockTypes.Bricks);
                blocks[1, 0, 0] = new Block(BlockTypes.Glass);
                marker = new CompressedStructure(new Vector3i(0, 0, 0), blocks);
            }

            public CompressedStructure Pick(ref Biome biome, int layer, byte rnd)
            {
                return layer == 0 ? marker : null;
            }
        }

        private static HashSet<BlockType> Kinds(Chunk chunk)
        {
            HashSet<BlockType> kinds = new HashSet<BlockType>();
            for (int x = 0; x < Chunk.Size; x++)
                for (int y = 0; y < Chunk.Size; y++)
                    for (int z = 0; z < Chunk.Size; z++)
                        kinds.Add(chunk[x, y, z].type);
            return kinds;
        }

        private Chunk Generate(int y)
        {
            // Coordinates are in blocks, and chunk bases are multiples of 32, as in generate(cx *
            // 32, ...) below.
            return generator.generate(0, y, 0, new ChunkPersistence());
        }

        [Fact]
        public void EachBandHoldsItsLayersBlocks()
        {
            int height = (int)generator.GetTerrainHeight(0, 0);
            // (height - 1) & ~31 is the base of the chunk holding the top solid block, and & 31
            // gives the local y. For height 37 that is chunk 32, local 4, with air at local 5.
            Chunk surface = Generate((height - 1) & ~31);
            Assert.True(surface[0, (height - 1) & 31, 0].IsSolid);
            Assert.False(surface[0, height & 31, 0].IsSolid);
            Assert.Contains(BlockTypes.Sunlit, Kinds(surface));
            // Of the two kinds, only rock appears deep underground; there is no sunlit air.
            Assert.Equal(new[] { BlockTypes.Rock }, Kinds(Generate(-64)).Intersect(new[] { BlockTypes.Rock, BlockTypes.Sunlit }));

            Assert.Contains(BlockTypes.Clouds, Kinds(Generate(352)));
            Assert.Contains(BlockTypes.Lava, Kinds(Generate(-288)));
            Assert.Contains(BlockTypes.UnderworldSunlit, Kinds(Generate(-288)));
            // At 416 the chunk is nothing but bright space sky.
            Assert.Equal(new[] { BlockTypes.SpaceBrightSunlit }, Kinds(Generate(416)));
            HashSet<BlockType> space = Kinds(Generate(544));
            Assert.Contains(BlockTypes.SpaceDirt, space);
            Assert.Contains(BlockTypes.SpaceSunlit, space);
            Assert.DoesNotContain(BlockTypes.Unknown, space);
        }

        [Fact]
        public void GenerationDependsOnlyOnTheSeed()
        {
            Chunk a = Generate(-32);
            Chunk same = new ChunkGeneratorV2("a", new StructureIndex()).generate(0, -32, 0, new ChunkPersistence());
            Chunk other = new ChunkGeneratorV2("b", new StructureIndex()).generate(0, -32, 0, new ChunkPersistence());
            bool differs = false;
            for (int x = 0; x < Chunk.Size; x++)
                for (int y = 0; y < Chunk.Size; y++)
                    for (int z = 0; z < Chunk.Size; z++)
                    {
                        Assert.Equal(a[x, y, z].id, same[x, y, z].id);
                        differs |= a[x, y, z].id != other[x, y, z].id;
                    }
            Assert.True(differs);
        }

        [Fact]
        public void SavedEditsWinOverStructuresAndTerrain()
        {
            Chunk sky = Generate(448);
            // X = -1 marks that no metal tile was found; the chunk at 448 must hold at least one.
            Vector3i ship = new Vector3i(-1, 0, 0);
            for (int x = 0; x < Chunk.Size; x++)
                for (int y = 0; y < Chunk.Size; y++)
                    for (int z = 0; z < Chunk.Size; z++)
                        if (sky[x, y, z].type == BlockTypes.MetalTile)
                            ship = new Vector3i(x, y, z);
            Assert.True(ship.X >= 0);

            ChunkPersistence persisted = new ChunkPersistence();
            // Edits apply on top of both a placed structure block and plain terrain. (3, 5, 5),
            // just above the gold edit, stays untouched sky.
            persisted.Set(ship.X, ship.Y, ship.Z, new Block(BlockTypes.Glass));
            persisted.Set(3, 4, 5, new Block(BlockTypes.Gold));
            Chunk edited = generator.generate(0, 448, 0, persisted);
            Assert.Same(BlockTypes.Glass, edited[ship.X, ship.Y, ship.Z].type);
            Assert.Same(BlockTypes.Gold, edited[3, 4, 5].type);
            Assert.Same(BlockTypes.SpaceBrightSunlit, edited[3, 5, 5].type);
        }

        [Fact]
        public void StructuresArePlacedTurnedOnSolidGround()
        {
            ChunkGeneratorV2 marked = new ChunkGeneratorV2("a", new MarkerIndex(true));
            HashSet<Vector3i> arms = new HashSet<Vector3i>();
            for (int cx = 0; cx < 2; cx++)
                for (int cz = 1; cz < 4; cz++)
                {
                    // These are chunks 0..1 by 1..3 in chunk units at y = 0. y starts at 1 so the
                    // block below a brick lies in the same chunk.
                    Chunk chunk = marked.generate(cx * 32, 0, cz * 32, new ChunkPersistence());
                    for (int x = 0; x < Chunk.Size; x++)
                        for (int y = 1; y < Chunk.Size; y++)
                            for (int z = 0; z < Chunk.Size; z++)
                                if (chunk[x, y, z].type == BlockTypes.Bricks)
                                {
                                    Assert.True(chunk[x, y - 1, z].IsSolid);
                                    // Single demands exactly one glass arm beside each brick.
                                    // Seeing at least two directions across the chunks shows that
                                    // structures are turned.
                                    Vector3i arm = BlockFace.normal.Single(n => n.Y == 0 && chunk[x + n.X, y, z + n.Z].type == BlockTypes.Glass);
                                    arms.Add(arm);
                                }
                }
            Assert.True(arms.Count >= 2);
        }

        [Fact]
        public void SingleBlocksEnvironmentAndHeightAgreeWithGenerate()
        {
            // With no structures, get must reproduce generate block for block; sampling every
            // third column keeps the test short.
            ChunkGeneratorV2 plain = new ChunkGeneratorV2("a", new MarkerIndex(false));
            Chunk chunk = plain.generate(0, 0, 0, new ChunkPersistence());
            for (int x = 0; x < Chunk.Size; x += 3)
                for (int y = 0; y < Chunk.Size; y++)
                    for (int z = 0; z < Chunk.Size; z += 3)
                        Assert.Equal(chunk[x, y, z].id, plain.get(x, y, z).id);

            int yadj;
            Assert.Equal(plain.GetTerrainHeight(5, 7), plain.GetEnvironment(5, 0, 7, out yadj).height);
            Assert.Equal(0, yadj);
            plain.GetEnvironment(0, 700, 0, out yadj);
            Assert.Equal(692, yadj);
            plain.GetEnvironment(0, 420, 0, out yadj);
            Assert.Equal(430, yadj);
            plain.GetEnvironment(0, 330, 0, out yadj);
            Assert.Equal(380, yadj);
            plain.GetEnvironment(0, -200, 0, out yadj);
            Assert.Equal(-256, yadj);
        }

        [Fact]
        public void FlatWorldHasRingsGrassAndSky()
        {
            ChunkGeneratorFlat flat = new ChunkGeneratorFlat("a");
            Assert.Same(BlockTypes.Rock, flat.get(0, -1, 0).type);
            Assert.Same(BlockTypes.Rock, flat.get(4, -1, 2).type);
            Assert.Same(BlockTypes.Sod, flat.get(2, -1, 2).type);
            Assert.Same(BlockTypes.Dirt, flat.get(20, -5, 20).type);
            Assert.Same(BlockTypes.Sunlit, flat.get(2, 0, 2).type);
            Assert.Equal(-1f, flat.GetTerrainHeight(9, 9));
            Chunk chunk = flat.generate(0, -32, 0, new ChunkPersistence());
            // World y = -1 is local y 31 of the chunk based at -32.
            Assert.Same(BlockTypes.Sod, chunk[2, 31, 2].type);
            Assert.False(chunk.empty);
        }
    }
}
