/*
 * Builds chunks with the flat generator from saved rock and air edits, lights them through
 * LightModel, and reads back the light of chosen cells. In each test the blocks are set before
 * enlight, Spread or updateLight runs, and the S or R value of the cells is then compared.
 */
using System.Collections.Generic;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using Syravia.Terrain.generator;
using Xunit;

namespace Syravia.Tests
{
    /// <summary>
    /// Light in a chunk of the flat world's open sky, with a corridor of dark air at y = 5,
    /// z = 5 from x = 5 to 10, walled in by rock and open to the sky at x = 4 unless closed.
    /// </summary>
    public class LightTests
    {
        private readonly LightModel model = new LightModel();

        /// <summary>
        /// Fills the cube x 4..11, y and z 4..6 with rock, then carves air along y 5, z 5. When
        /// open, the carve starts at x 4 on the cube's face; otherwise it starts at 5, so rock at x
        /// 4 and x 11 seals the row.
        /// </summary>
        private static Chunk Corridor(bool open)
        {
            ChunkPersistence edits = new ChunkPersistence();
            for (int x = 4; x <= 11; x++)
                for (int y = 4; y <= 6; y++)
                    for (int z = 4; z <= 6; z++)
                        edits.Set(x, y, z, new Block(BlockTypes.Rock));
            for (int x = open ? 4 : 5; x <= 10; x++)
                edits.Set(x, 5, 5, new Block(BlockTypes.None));
            return new ChunkGeneratorFlat("a").generate(0, 0, 0, edits);
        }

        /// <summary>
        /// Index i holds cell x = 5 + i, so the array covers the six air cells x 5..10 and leaves
        /// out x 4.
        /// </summary>
        private static int[] CorridorSunlight(Chunk chunk)
        {
            int[] light = new int[6];
            for (int i = 0; i < light.Length; i++)
                light[i] = chunk[5 + i, 5, 5].light.S;
            return light;
        }

        [Fact]
        public void EnlightCarriesSunlightIntoACaveFadingACell()
        {
            Chunk chunk = Corridor(true);
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 0 }, CorridorSunlight(chunk));
            model.enlight(chunk);
            Assert.Equal(14, chunk[4, 5, 5].light.S);
            // Sunlight drops one step per cell from 14 at x 4, so x 10 ends at 14 − 6 = 8.
            Assert.Equal(new[] { 13, 12, 11, 10, 9, 8 }, CorridorSunlight(chunk));
        }

        [Fact]
        public void SpreadCarriesLightInFromADirtySideOnly()
        {
            ChunkPersistence edits = new ChunkPersistence();
            for (int x = 0; x < Chunk.Size; x++)
                for (int y = 0; y < Chunk.Size; y++)
                    for (int z = 0; z < Chunk.Size; z++)
                        edits.Set(x, y, z, new Block(BlockTypes.None));
            Chunk chunk = new ChunkGeneratorFlat("a").generate(0, 0, 0, edits);
            chunk.setLight(0, 5, 5, new BlockLight(0, 0, 0, 15));
            chunk.setLight(31, 20, 20, new BlockLight(9, 0, 0, 0));
            chunk.dirtyNeighbor = ChunkSide.West;
            // Only the west side is marked dirty, so the R 9 seed on the east face at x 31 stays
            // put and x 30 keeps no red.
            model.Spread(chunk);
            // Each step away from the S 15 seed at x 0 costs one: (1,5,5) is one step away and
            // gets 14, (1,6,5) two steps and 13, (3,5,5) three steps and 12.
            Assert.Equal(14, chunk[1, 5, 5].light.S);
            Assert.Equal(12, chunk[3, 5, 5].light.S);
            Assert.Equal(13, chunk[1, 6, 5].light.S);
            Assert.Equal(0, chunk[30, 20, 20].light.R);
        }

        [Fact]
        public void UpdateLightFollowsRemovedAndPlacedBlocks()
        {
            Chunk chunk = Corridor(false);
            model.enlight(chunk);
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 0 }, CorridorSunlight(chunk));

            // The chunk is changed first and the old block is handed to updateLight beside the new
            // one; the dictionary overload maps each position to its old block.
            Block rock = chunk[4, 5, 5];
            chunk[4, 5, 5] = new Block(BlockTypes.None);
            model.updateLight(chunk, new Vector3i(4, 5, 5), rock, chunk[4, 5, 5]);
            // Opening x 4 gives the same fade as the open corridor after a full enlight.
            Assert.Equal(new[] { 13, 12, 11, 10, 9, 8 }, CorridorSunlight(chunk));

            Block air = chunk[4, 5, 5];
            chunk[4, 5, 5] = new Block(BlockTypes.Rock);
            model.updateLight(chunk, new Dictionary<Vector3i, Block> { { new Vector3i(4, 5, 5), air } });
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 0 }, CorridorSunlight(chunk));

            air = chunk[7, 5, 5];
            chunk[7, 5, 5] = new Block(BlockTypes.Candle);
            model.updateLight(chunk, new Dictionary<Vector3i, Block> { { new Vector3i(7, 5, 5), air } });
            // The candle gives its neighbour R 14.
            Assert.Equal(14, chunk[8, 5, 5].light.R);
        }
    }
}
