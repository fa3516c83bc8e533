using Syravia.MathLib;

namespace Syravia.Terrain.generator
{
    /// <summary>
    /// The upper sky, 410..499: open sky everywhere, with lanes where space ships cross it.
    /// </summary>
    public class ExosphereMapGenerator : IMapGenerator
    {
        private Noise2D noise;

        public ExosphereMapGenerator(Prng prng)
        {
            noise = new Noise2D(prng);
        }

        public SurfaceProperties GetArea(int x, int z)
        {
            float lanes = noise.Noise(x * 0.004 + 30, z * 0.004 + 30);
            return new SurfaceProperties
            {
                biome = lanes > 0.3f ? Biome.ExosphereSpaceShips : Biome.Exosphere,
                height = 0,
                depth = 0,
                waterHeight = short.MinValue
            };
        }
    }
}
