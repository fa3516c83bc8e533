using Syravia.MathLib;
using Syravia.Terrain.chunk;

namespace Syravia.Terrain.generator
{
    /// <summary>
    /// A structure's blocks, in the box from min to max around its anchor. Cells left Unknown
    /// keep whatever the terrain puts there.
    /// </summary>
    public class CompressedStructure
    {
        public readonly Vector3i min;
        public readonly Vector3i max;
        private readonly Block[,,] blocks;

        /// <summary>
        /// blocks[0, 0, 0] lies at min.
        /// </summary>
        public CompressedStructure(Vector3i min, Block[,,] blocks)
        {
            this.min = min;
            this.blocks = blocks;
            max = min + new Vector3i(blocks.GetLength(0) - 1, blocks.GetLength(1) - 1, blocks.GetLength(2) - 1);
        }

        /// <summary>
        /// Flips x and z as asked, then turns (dir &amp; 3) quarter turns about y; one turn takes
        /// (x, z) to (-z, x).
        /// </summary>
        public Vector3i Transform(sbyte dir, bool xflip, bool zflip, Vector3i v)
        {
            int x = xflip ? -v.X : v.X;
            int z = zflip ? -v.Z : v.Z;
            for (int turn = 0; turn < (dir & 3); turn++)
            {
                int t = x;
                x = -z;
                z = t;
            }
            return new Vector3i(x, v.Y, z);
        }

        /// <summary>
        /// Writes the structure, turned, with its anchor at offset in the chunk's blocks; cells
        /// that fall outside the chunk are left out.
        /// </summary>
        public void Place(Block[,,] target, sbyte dir, bool xflip, bool zflip, Vector3i offset)
        {
            for (int i = 0; i < blocks.GetLength(0); i++)
                for (int j = 0; j < blocks.GetLength(1); j++)
                    for (int k = 0; k < blocks.GetLength(2); k++)
                    {
                        Block b = blocks[i, j, k];
                        if (b.id == BlockTypes.Unknown.id)
                            continue;
                        Vector3i p = offset + Transform(dir, xflip, zflip, min + new Vector3i(i, j, k));
                        if (p.X >= 0 && p.Y >= 0 && p.Z >= 0 && p.X < target.GetLength(0) &&
                            p.Y < target.GetLength(1) && p.Z < target.GetLength(2))
                            target[p.X, p.Y, p.Z] = b;
                    }
        }
    }
}
