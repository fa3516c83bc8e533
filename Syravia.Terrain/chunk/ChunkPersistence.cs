namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// The saved edits of one chunk, by local cell. A cell with no edit holds Unknown.
    /// </summary>
    public class ChunkPersistence
    {
        private readonly Block[,,] edits = new Block[Chunk.Size, Chunk.Size, Chunk.Size];

        /// <summary>
        /// Records an edit; it wins over structures and terrain when the chunk is generated.
        /// </summary>
        public void Set(int x, int y, int z, Block block)
        {
            edits[x, y, z] = block;
        }

        public Iterator iterator()
        {
            return new Iterator(edits);
        }

        /// <summary>
        /// Walks the cells with y fastest, then z, then x: the order the generators fill a chunk.
        /// </summary>
        public class Iterator
        {
            private readonly Block[,,] edits;
            private int index;

            internal Iterator(Block[,,] edits)
            {
                this.edits = edits;
            }

            public Block next()
            {
                int y = index & (Chunk.Size - 1);
                int z = (index >> Chunk.LogSize) & (Chunk.Size - 1);
                int x = index >> (2 * Chunk.LogSize);
                index++;
                return edits[x, y, z];
            }
        }
    }
}
