/*
 * Picks the block for each cell of the floating land from the column's SurfaceProperties by
 * comparing y with depth, height and waterHeight, in a fixed order of tests. Plants on the surface
 * come from a hash of x and z, so the same column always gives the same plant. The liquid is fixed
 * per instance by the variant.
 */
using Syravia.MathLib;
using Syravia.Terrain.chunk;

namespace Syravia.Terrain.generator
{
    /// <summary>
    /// Blocks of the floating land in space: rock under space dirt and space grass, the
    /// variant's liquid up to the water height, plants on top and dim space sky around.
    /// </summary>
    public class SpaceGenerator : IGroundGenerator
    {
        /// <summary>
        /// Indexed by variant modulo three: 0 gives water, 1 acid, 2 swamp, and 4 acid again.
        /// </summary>
        private static readonly BlockType[] liquids = { BlockTypes.Water, BlockTypes.Acid, BlockTypes.Swamp };

        private readonly Prng prng;
        private readonly BlockType liquid;

        public SpaceGenerator(Prng prng, int variant)
        {
            this.prng = prng;
            liquid = liquids[variant % liquids.Length];
        }

        public Block GenerateBlock(int x, int y, int z, ref SurfaceProperties area)
        {
            // Open space is tested first, so it wins over every other case wherever depth reaches
            // above the land.
            if (y < area.depth)
                return new Block(BlockTypes.SpaceSunlit);
            // A top block at or below waterHeight stays dirt instead of sod. With height 10 and
            // waterHeight 0, y 9 is sod, y 7 and 8 are dirt, and everything lower is rock.
            if (y == area.height - 1)
                return new Block(area.height > area.waterHeight ? BlockTypes.SpaceSod : BlockTypes.SpaceDirt);
            if (y < area.height)
                return new Block(y > area.height - 4 ? BlockTypes.SpaceDirt : BlockTypes.Rock);
            // This test comes before the plant test, so a column whose surface lies under the
            // liquid gets no plant.
            if (y < area.waterHeight)
                return new Block(liquid);
            if (y == area.height)
                return Plant(x, z, ref area);
            return new Block(BlockTypes.SpaceSunlit);
        }

        private Block Plant(int x, int z, ref SurfaceProperties area)
        {
            byte val = prng.HashToByte(x, z);
            // In SpaceForest every hash below 12 gives a mushroom. The flower case (below 4) is
            // therefore reached only in SpaceGreens.
            if (area.biome == Biome.SpaceForest && val < 12)
                return new Block(BlockTypes.Mushroom);
            if ((area.biome == Biome.SpaceForest || area.biome == Biome.SpaceGreens) && val < 40)
                return new Block(val < 4 ? BlockTypes.SpaceFlower : BlockTypes.GlowingGrass);
            return new Block(BlockTypes.SpaceSunlit);
        }
    }
}
