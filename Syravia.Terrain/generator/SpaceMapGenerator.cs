using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.generator
{
    /// <summary>
    /// Floating land in space, 500 and up. The variant sets the liquid of the rivers and seas:
    /// water, acid or swamp.
    /// </summary>
    public class SpaceMapGenerator : IMapGenerator
    {
        private static readonly Biome[] rivers = { Biome.SpaceRiver, Biome.SpaceAcidRiver, Biome.SpaceSwampRiver };
        private static readonly Biome[] seas = { Biome.SpaceSea, Biome.SpaceAcidSea, Biome.SpaceSwampSea };

        private Noise2D noise;
        private readonly int variant;

        public SpaceMapGenerator(Prng prng, int variant)
        {
            noise = new Noise2D(prng);
            this.variant = variant % rivers.Length;
        }

        public SurfaceProperties GetArea(int x, int z)
        {
            // Warped coordinates, as in the stratosphere, so shapes are less grid-aligned.
            Vector2 n2 = noise.Noise2(x * 0.013 + 10, z * 0.013 + 10);
            double X = x + n2.x * 5f;
            double Z = z + n2.y * 5f;

            float height = noise.Noise(X * 0.004, Z * 0.004) * 20 + noise.Noise(X * 0.02 + 50, Z * 0.02 + 50) * 3;
            // The land is a slab 30 to 50 blocks thick with open space below it.
            float depth = height - 40 + noise.Noise(X * 0.01 + 70, Z * 0.01 + 70) * 10;
            Biome biome = noise.Noise(X * 0.006 + 90, Z * 0.006 + 90) > 0.2f ? Biome.SpaceForest : Biome.SpaceGreens;

            float river = Mathf.Abs(noise.Noise(X * 0.003 + 10, Z * 0.003 + 10));
            if (river < 0.05f)
            {
                height -= (0.05f - river) * 100;
                biome = rivers[variant];
            }
            if (height < 0)
            {
                biome = seas[variant];
            }
            return new SurfaceProperties
            {
                biome = biome,
                height = (short)height,
                depth = (short)depth,
                waterHeight = 0
            };
        }
    }
}
