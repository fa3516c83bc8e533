/*
 * Builds chunks of a fixed test world and ignores the seed. At negative heights it returns ground
 * patterned around the origin; everywhere else it returns Sunlit blocks. generate walks each
 * column from bottom to top, takes a persisted block where one exists and otherwise asks get, then
 * records ids and light into run-length buffers that it reuses and resets on every call.
 */
using Syravia.Terrain.chunk;
using Syravia.Terrain.util;
using UnityEngine;
namespace Syravia.Terrain.generator
{
    public class ChunkGeneratorFlat : IChunkGenerator
    {

        public ChunkGeneratorFlat(string seed)
        {

        }

        public Block get(int x, int y, int z)
        {
            if (y < 0)
            {
                // Inside the columns from -16 to 15 on both axes, only rows where y+1 is a
                // multiple of 16 (y = -1, -17, ...) hold ground, and every other negative row is
                // Sunlit. For example, (3,-2,3) gives (-1)&15 = 15 and so Sunlit, while (3,-1,3)
                // falls through to Sod.
                if (x > -17 && z > -17 && x < 16 && z < 16 && ((y + 1) & 15) != 0)
                {
                    return new Block(BlockTypes.Sunlit);
                }
                else if (x == 0 && z == 0) return new Block(BlockTypes.Rock);
                else if (x >= -9 && x <= 8 && (z == -9 || z == 8)) return new Block(BlockTypes.Rock);
                else if (z >= -9 && z <= 8 && (x == -9 || x == 8)) return new Block(BlockTypes.Rock);
                else if (x >= -17 && x <= 16 && (z == -17 || z == 16)) return new Block(BlockTypes.Rock);
                else if (z >= -17 && z <= 16 && (x == -17 || x == 16)) return new Block(BlockTypes.Rock);
                else if (x >= -5 && x <= 4 && (z == -5 || z == 4)) return new Block(BlockTypes.Rock);
                else if (z >= -5 && z <= 4 && (x == -5 || x == 4)) return new Block(BlockTypes.Rock);
                else if (y == -1) return new Block(BlockTypes.Sod);
                else return new Block(BlockTypes.Dirt);
            }
            else
                return new Block(BlockTypes.Sunlit);
        }

        public float GetTerrainHeight(int x, int z)
        {
            // A constant height, whatever get places below zero.
            return -1;
        }

        /// <summary>
        /// These buffers are shared by every call: runLengthX is keyed by (y, z) and so runs along
        /// x, and runLengthZ is keyed by (x, y). Calls on one instance must not overlap.
        /// </summary>
        RLE3D runLengthX = new RLE3D(Chunk.Size, Chunk.Size, Chunk.Size);
        RLE3D runLengthZ = new RLE3D(Chunk.Size, Chunk.Size, Chunk.Size);
        LightRLE3D lightRunLengthX = new LightRLE3D(Chunk.Size, Chunk.Size, Chunk.Size);
        public Chunk generate(int x1, int y1, int z1, ChunkPersistence persisted)
        {
            Block[,,] blocks = new Block[Chunk.Size, Chunk.Size, Chunk.Size];
            
            runLengthX.Reset();
            runLengthZ.Reset();
            lightRunLengthX.Reset();
            int x2 = x1 + blocks.GetLength(0);
            int y2 = y1 + blocks.GetLength(1);
            int z2 = z1 + blocks.GetLength(2);
            bool notEmpty = false;
            ChunkPersistence.Iterator persistI = persisted.iterator();
            for (int x = x1; x < x2; x++)
            {
                int xi = x - x1;
                for (int z = z1; z < z2; z++)
                {
                    int zi = z - z1;
                    // Light starts dark at the chunk's lowest block and is carried upward through
                    // the column. Each block lowers it by opacity + 1, and it is then raised to
                    // that block's own light.
                    BlockLight light = BlockLight.DARK;
                    for (int y = y1; y < y2; y++)
                    {
                        int yi = y - y1;
                        Block b = persistI.next();
                        // A persisted block wins; the Unknown id marks a position with no saved
                        // block.
                        if (b.id == BlockTypes.Unknown.id) b = get(x, y, z);
                        BlockType bt = b.type;
                        runLengthX.Add(yi, zi, b.id, 1);
                        runLengthZ.Add(xi, yi, b.id, 1);
                        light -= (b.Opacity + 1);
                        light = light.max(b.light);
                        b.light = light;
                        lightRunLengthX.Add(yi, zi, b.light, 1);
                        blocks[xi, yi, zi] = b;
                        notEmpty |= bt.visible;
                    }
                }
            }

            // empty is true only if no block in the chunk has a visible type. The light buffer is
            // passed as it is, while the two block buffers are compressed.
            return new Chunk(x1, y1, z1, blocks, runLengthX.compress(), runLengthZ.compress(), lightRunLengthX, persisted) { empty = !notEmpty };
        }


        public SurfaceProperties GetEnvironment(int x,int y,int z, out int yadj)
        {
            yadj = 0;
            return new SurfaceProperties()
            {
                biome = Biome.Greens,
                height = 0,
                depth = 500
            };
        }
    }
}
