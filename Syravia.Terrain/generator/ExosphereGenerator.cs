using Syravia.MathLib;
using Syravia.Terrain.chunk;

namespace Syravia.Terrain.generator
{
    /// <summary>
    /// The upper sky holds no ground: every cell is bright open sky, over which ships are placed.
    /// </summary>
    public class ExosphereGenerator : IGroundGenerator
    {
        public ExosphereGenerator(Prng prng)
        {
        }

        public Block GenerateBlock(int x, int y, int z, ref SurfaceProperties area)
        {
            return new Block(BlockTypes.SpaceBrightSunlit);
        }
    }
}
