using Syravia.Terrain.util;

namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// A cube of Size blocks a side at world position (x, y, z). Cells are addressed locally,
    /// 0..Size-1 on each axis; any other cell reads as Unknown.
    /// </summary>
    public class Chunk
    {
        public const int LogSize = 5;
        public const int Size = 1 << LogSize;

        public readonly int x;
        public readonly int y;
        public readonly int z;
        public readonly RLE3D runLengthX;
        public readonly RLE3D runLengthZ;
        /// <summary>
        /// The saved edits of this chunk, where the world records new ones.
        /// </summary>
        public readonly ChunkPersistence persisted;
        public bool empty;
        /// <summary>
        /// Sides whose neighbour changed, so light must be carried in from there.
        /// </summary>
        public ChunkSide dirtyNeighbor;

        private readonly Block[,,] blocks;

        /// <summary>
        /// The generators reuse their light runs for the next chunk, so the light is taken from
        /// the blocks, which carry it.
        /// </summary>
        public Chunk(int x, int y, int z, Block[,,] blocks, RLE3D runLengthX, RLE3D runLengthZ,
            LightRLE3D lightRunLengthX, ChunkPersistence persisted)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.blocks = blocks;
            this.runLengthX = runLengthX;
            this.runLengthZ = runLengthZ;
            this.persisted = persisted;
        }

        private static bool inside(int v)
        {
            return v >= 0 && v < Size;
        }

        public Block this[int x, int y, int z]
        {
            get
            {
                if (inside(x) && inside(y) && inside(z))
                    return blocks[x, y, z];
                return new Block();
            }
            set
            {
                blocks[x, y, z] = value;
            }
        }

        public void setLight(int x, int y, int z, BlockLight light)
        {
            blocks[x, y, z].light = light;
        }

        /// <summary>
        /// The light of the whole row along x at (y, z), as runs; not exact, and empty, when y or
        /// z lies outside the chunk.
        /// </summary>
        public LightRLE3D.Row getLightRL(int x, int y, int z, out bool isExact)
        {
            LightRLE3D.Row row = new LightRLE3D.Row();
            isExact = inside(y) && inside(z);
            if (isExact)
            {
                for (int i = 0; i < Size; i++)
                    row.Add(blocks[i, y, z].light, 1);
            }
            return row;
        }
    }
}
