/*
 * Picks the block for each voxel of a column from the column's SurfaceProperties. GenerateBlock
 * checks layers in order: liquid near the water surface over low ground, UnderworldSunlit regions
 * set by depth, ground below height, liquid between ground and water level, and a single surface
 * layer just above the water line. Anything else is UnderworldSunlit. Ground and liquid carve
 * caves with the same Noise3D density test. Ground then becomes lava, DevilRock or ore bands
 * chosen from prng hashes of the coordinates, and the surface layer gets DevilBush clusters.
 */
using UnityEngine;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using Syravia.Terrain;

namespace Syravia.Terrain.generator
{

    /// <summary>
    /// Generates the surface of terrain
    /// </summary>
    public class MantleGenerator:IGroundGenerator
    {
        /// <summary>
        /// The Chance values Litosphere uses are widths of consecutive bands of its lp value,
        /// tested in a fixed order, so a wider band makes its block more likely.
        /// </summary>
        public const ushort GoldChance = 163;
        public const ushort IronChance = 196;
        public const ushort CoalChance = 262;

        public const ushort RubyChance = 65;
        public const ushort EmeraldChance = 65;
        public const ushort SaphireChance = 65;

        public const ushort RubyChanceSur = 19;
        public const ushort EmeraldChanceSur = 19;
        public const ushort SaphireChanceSur = 19;
        public const ushort UnobtainiumChance = 13;
        public const ushort MysticaBlocklChance = 196;

        public const ushort SulphurChance = 458;

        /// <summary>
        /// Cave noise sampling scales; y is sampled at twice the frequency of x and z, so cave
        /// shapes change faster vertically.
        /// </summary>
        public const float CaveX = 0.0055f;
        public const float CaveY = 0.011f;
        public const float CaveZ = 0.0055f;
        public const float CaveDensity = 0.015f;
        private const float HEIGHTDENSITYADJUST = -0.05f;
        private const int HellDepth = -300;
        private const int MoriaDepth = -150;
        private const int ForgottenSkyHeight = 150;
        private const int ForgottenSkyThickness = 3;

        Noise3D noise3d;

        Syravia.MathLib.Prng prng;
        private static float clamp(float v, float min, float max)
        {
            return (v < min) ? min : ((v > max) ? (max) : (v));
        }

        private const int Grass3DProb = ushort.MaxValue * 30 / 100;
        private const int Gras3DClusterProb = 153;

        public MantleGenerator(Syravia.MathLib.Prng prng)
        {
            this.prng = prng;
            noise3d = new Noise3D(prng);
        }

        private Block Litosphere(int x, int y, int z, ref SurfaceProperties area)
        {
            // Coarse 4-voxel cells give neighbouring voxels the same first two hashes of lp, so
            // ore forms clumps; the arithmetic shift floors, so -1 stays -1 and 13 becomes 3.
            int xx = x>>2;
            int yy = y>>2;
            int zz = z>>2;
            
            
            

            // Litosphere is only reached for y below height, so the first branch fills the 49
            // layers under the surface with lava and the second only the layer just below it.
            if (area.volcanoOrCloud >= 98 && y > area.height-50)
            {
                return new Block(BlockTypes.Lava);
            }
            else if (area.volcanoOrCloud > 91 && y > area.height-2)
            {
                return new Block(BlockTypes.Lava);
            }
            

            //cave!!!
            if ((area.height > 5 && area.volcanoOrCloud <= 0.1f) || y < area.height - 10)
            {
                // Density is the squared length of two noise channels, lowered where the third
                // exceeds 0.7; values under 0.02 get a small boost from finer noise, and density
                // under CaveDensity leaves empty space. This runs on columns higher than 5 with
                // volcanoOrCloud at most 0.1, or anywhere more than 10 layers below the surface.
                Vector3 noise3dOut = noise3d.Noise3((x * CaveX) + 97, (y * CaveY) + 97, (z * CaveZ) + 97);
                float density =  (noise3dOut.x * noise3dOut.x) + (noise3dOut.y * noise3dOut.y) - Mathf.Clamp01(noise3dOut.z - 0.7f) * 0.2f;
                if (density < 0.02f)
                {
                    density += Mathf.Clamp01(noise3d.Noise((x * 0.1f), (y * 0.01f), (z * 0.1f)) * 0.017f);
                }
                if (density < CaveDensity)
                {
                    return new Block(BlockTypes.None);
                }
            }

            

            if (area.volcanoOrCloud > 75)
            {
                return new Block(BlockTypes.DevilRock);
            }
            else if (area.volcanoOrCloud > 40)
            {
                return new Block(BlockTypes.DevilRock);
            }

            

            // High byte from a coarse-cell hash and low byte from another, plus a jitter of 0.3
            // times a third per-voxel hash minus 128.
            int lp = (int)((prng.HashToByte(xx + 10, yy + 10, zz + 10) << 8) + prng.HashToByte(zz, xx, yy) + ((prng.HashToByte(y+17, z+17, x+17) - 128) * 0.3f));



            switch (area.biome)
            {
                case (Biome.Bridge):
                    return new Block(BlockTypes.ClearStone);
                default:
                case (Biome.Cave):
                case (Biome.MediumSea):
                case (Biome.Hades):
                case (Biome.LavaRiver):
                case (Biome.LavaSea):
                    // E.g. lp 465 misses sulphur (below 458), drops to 7 and falls in the
                    // Unobtainium band (below 13). A second per-voxel hash below 90 then places
                    // it; otherwise later bands cannot match because lp goes negative.
                    if (lp >= 0 && lp < SulphurChance)//sulphur
                    {
                        if (prng.HashToByte(x + 27, z + 27, y + 27) < 90)
                        {
                            return new Block(BlockTypes.SulphureOre);
                        }
                    }
                    lp -= SulphurChance;
                    if (lp >= 0 && lp < UnobtainiumChance)
                    {
                        if (prng.HashToByte(x + 27, z + 27, y + 27) < 90)
                        {
                            return new Block(BlockTypes.Unobtainium);
                        }
                    }
                    lp -= UnobtainiumChance;
                    if (lp >= 0 && lp < MysticaBlocklChance)
                    {
                        if (prng.HashToByte(x + 27, z + 27, y + 27) < 90)
                        {
                            return new Block(BlockTypes.Granite);
                        }
                    }
                    lp -= MysticaBlocklChance;
                    // Ground under low-lying columns, within 5 layers of the surface, becomes
                    // DevilRock unless an earlier band already placed ore.
                    if (area.height < area.waterHeight + 3 && y > area.height - 5)
                    {
                        return new Block(BlockTypes.DevilRock);
                    }
                    if (lp >= 0 && lp < IronChance)//iron
                    {
                        if (prng.HashToByte(x + 31, z + 31, y + 31) < 90)
                        {
                            return new Block(BlockTypes.Iron);
                        }
                    }
                    lp -= IronChance;
                    if (lp >= 0 && lp < CoalChance)//coal
                    {
                        if (prng.HashToByte(x + 31, z + 31, y + 31) < 90)
                        {
                            return new Block(BlockTypes.CoalOre);
                        }
                    }
                    lp -= CoalChance;
                    if (lp >= 0 && lp < SaphireChance)//sapphire
                    {
                        if (prng.HashToByte(x + 31, z + 31, y + 31) < 60)
                        {
                            return new Block(BlockTypes.BlueCrystals);
                        }
                    }
                    lp -= SaphireChance;
                    if (lp >= 0 && lp < RubyChanceSur)//ruby
                    {
                        if (prng.HashToByte(x + 31, z + 31, y + 31) < 60)
                        {
                            return new Block(BlockTypes.RedCrystals);
                        }
                    }
                    return new Block(BlockTypes.Rock);
            }
        }





        /// <summary>
        /// The liquid here is lava, with caves carved by the same density test as Litosphere.
        /// </summary>
        private Block Hidrosphere(int x, int y, int z, ref SurfaceProperties area)
        {
            //cave!!!
            if ((area.height > 5 && area.volcanoOrCloud <= 0.1f) || y < area.height - 10)
            {
                Vector3 noise3dOut = noise3d.Noise3((x * CaveX) + 97, (y * CaveY) + 97, (z * CaveZ) + 97);
                float density = (noise3dOut.x * noise3dOut.x) + (noise3dOut.y * noise3dOut.y) - Mathf.Clamp01(noise3dOut.z - 0.7f) * 0.2f;
                if (density < 0.02f)
                {
                    density += Mathf.Clamp01(noise3d.Noise((x * 0.1f), (y * 0.01f), (z * 0.1f)) * 0.017f);
                }
                if (density < CaveDensity)
                {
                    return new Block(BlockTypes.None);
                }
            }
            return new Block(BlockTypes.Lava);
        }


        /// <summary>
        /// Sums three hashes of 16-voxel cells whose edges are staggered by the offsets 7, 3 and
        /// 11, and compares the sum with probability. Membership is fixed within the overlapping
        /// cells, giving blob-shaped clusters. E.g. x 0 with dis 31 maps to cells 2, 2 and 2.
        /// </summary>
        private bool inCluster(int x,int z,int dis,int probability)
        {
            x+=dis;
            z+=dis;
            return (prng.HashToByte(((x+  7) >> 4), ((z + 7 ) >> 4)) +
                    prng.HashToByte(((x + 3) >> 4), ((z + 3) >> 4)) +
                    prng.HashToByte(((x + 11) >> 4), ((z) >> 4))) < (probability);
        }

        /// <summary>
        /// A voxel is a bush candidate when its two-byte hash is below Grass3DProb, 65535 * 30 /
        /// 100 = 19660, and then only inside a cluster; otherwise it is UnderworldSunlit.
        /// </summary>
        private Block Biosphere(int x,int y,int z,ref SurfaceProperties area)
        {
            float lp = (prng.HashToByte(x + 10, z + 10) << 8) + prng.HashToByte(z, x);
            Block follow = new Block(BlockTypes.UnderworldSunlit);
            
            if (lp >= 0 && lp < Grass3DProb)
            {
                if (inCluster(x, z, 31,Gras3DClusterProb))
                {
                    follow = new Block(BlockTypes.DevilBush);
                }
            }
            lp -= Grass3DProb;
            return follow;
        }

        public Block GenerateBlock(int x,int y,int z,ref SurfaceProperties area)
        {
            if (y < area.waterHeight && area.height < area.waterHeight)// below the liquid level over low ground
            {
                if (y > area.height || area.depth > area.height)
                {
                    // E.g. waterHeight 0 and depth 2 keep Hidrosphere for y above -14; deeper
                    // voxels fall through to the later checks.
                    if (y > (area.waterHeight - 20) + (area.depth*3))
                    {
                        return Hidrosphere(x, y, z, ref area);
                    }
                }
            }
            if(y < area.depth && area.depth < area.height)
            {
                return new Block(BlockTypes.UnderworldSunlit);
            }
            // Columns whose depth reaches their height are UnderworldSunlit wherever the liquid
            // check above did not apply.
            if(area.depth >= area.height)
            {
                return new Block(BlockTypes.UnderworldSunlit);
            }
            if (y < area.height)
            {
                return Litosphere(x, y, z, ref area);
            }
            if(y < area.waterHeight)
            {
                return Hidrosphere(x, y, z, ref area);
            }
            // Biosphere covers only the layer at height, and only when height lies strictly
            // between waterHeight and waterHeight + 3.
            if (y == area.height && area.height > area.waterHeight && area.height < area.waterHeight + 3)
            {
                return Biosphere(x, y, z,ref area);
            }

            return new Block(BlockTypes.UnderworldSunlit);
        }
    }
}
