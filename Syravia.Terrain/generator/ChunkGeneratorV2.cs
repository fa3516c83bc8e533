/*
 * Generates chunks for a world split into height bands: a surface band around zero, a mantle below
 * -192, and stratosphere, exosphere and space bands above. Each band pairs a map generator, which
 * gives per-column surface properties, with a ground generator, which turns a position into a
 * block. The non-surface bands have four variants each, seeded from the seed plus the variant's
 * index. generate selects the band from the chunk's lowest y into shared fields, places hashed
 * structures into the block array, and then fills every position, preferring persisted blocks,
 * then structure blocks, then generated ground.
 */
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using Syravia.Terrain.util;
using UnityEngine;
namespace Syravia.Terrain.generator
{
    public class ChunkGeneratorV2 : IChunkGenerator
    {
        private IMapGenerator litosphereMapGenerator;
        private IGroundGenerator litosphereGenerator;

        private IMapGenerator[] stratosphereMapGenerator;
        private IGroundGenerator[] stratosphereGenerator;
        private IMapGenerator[] mantleMapGenerator;
        private IGroundGenerator[] mantleGenerator;
        private IMapGenerator[] spaceMapGenerator;
        private IGroundGenerator[] spaceGenerator;
        private IMapGenerator[] exosphereMapGenerator;
        private IGroundGenerator[] exosphereGenerator;

        private IStructureIndex structureIndex;

        /// <summary>
        /// Hashes grid cells to choose each structure, its direction and its offset, and also seeds
        /// the surface-band generators.
        /// </summary>
        private Prng prng;

        /// <summary>
        /// These fields hold the band of the chunk being built. generate sets them through
        /// CalculateLayer and PlaceStructure reads them, so they only hold meaning during generate;
        /// get and GetEnvironment use locals instead.
        /// </summary>
        private IMapGenerator mapGenerator;
        private IGroundGenerator groundGenerator;
        private int yadj;

        public ChunkGeneratorV2(string seed, IStructureIndex structureIndex)
        {
            prng = new Prng(seed);
            litosphereMapGenerator = new LitosphereMapGenerator(prng);
            litosphereGenerator = new LitosphereGenerator(prng);
            stratosphereMapGenerator = new IMapGenerator[4];
            stratosphereGenerator = new IGroundGenerator[4];

            mantleMapGenerator = new IMapGenerator[4];
            mantleGenerator = new IGroundGenerator[4];

            spaceMapGenerator = new IMapGenerator[4];
            spaceGenerator = new IGroundGenerator[4];

            exosphereMapGenerator = new IMapGenerator[4];
            exosphereGenerator = new IGroundGenerator[4];
            for (int p = 0; p < 4; p++)
            {
                // Each variant gets its own Prng built from the seed, a space and its index, and
                // that variant's map and ground generators share it.
                Prng pp = new Prng(seed + " " + p);
                stratosphereMapGenerator[p] = new StratosphereMapGenerator(pp);
                stratosphereGenerator[p] = new StratosphereGenerator(pp);

                mantleMapGenerator[p] = new MantleMapGenerator(pp);
                mantleGenerator[p] = new MantleGenerator(pp);

                spaceMapGenerator[p] = new SpaceMapGenerator(pp, p);
                spaceGenerator[p] = new SpaceGenerator(pp, p);

                exosphereMapGenerator[p] = new ExosphereMapGenerator(pp);
                exosphereGenerator[p] = new ExosphereGenerator(pp);

            }

            this.structureIndex = structureIndex;


        }

        public Block get(int x, int y, int z)
        {
            IMapGenerator mapGenerator;
            IGroundGenerator groundGenerator;
            int yadj;
            // Niestety musimy wyznaczyć wysokość powierzchni w jej lokalnych parametrach bez użycia
            // interpolacji.
            // Żeby poprawnie wyliczyć pozycję, musimy znać jej współrzędne w przestrzeni finalnej.
            CalculateLayer(y, out groundGenerator, out mapGenerator, out yadj);
            // Unlike generate, this asks the map generator once per block, and the ground
            // generator receives y shifted into the band's local height.
            SurfaceProperties area = mapGenerator.GetArea(x, z);
            return groundGenerator.GenerateBlock(x, y - yadj, z, ref area);
        }

        public float GetTerrainHeight(int x, int z)
        {
            // Always reports the surface band's height, whatever band holds the column.
            return litosphereMapGenerator.GetArea(x, z).height;
        }

        /// <summary>
        /// Tries to place one structure for the grid cell of side 1 &lt;&lt; shift that holds
        /// x1+dx, z1+dz. The cell index is offset by 131 per layer, and every choice is hashed from
        /// it, so chunks that reach the same x1+dx, z1+dz and layer choose the same structure,
        /// direction and position, each relative to its own origin.
        /// </summary>
        private void PlaceStructure(int x1, int y1, int z1, int dx, int dz, int shift, int layer, Block[,,] blocks)
        {
            // Generujemy losowo współrzędne parenta.
            // Szukamy najbliższego parenta poprzez poszukiwanie w kratkach.

            int size = 1 << shift;

            int xs = (x1 + dx + (size >> 1));
            int zs = (z1 + dz + (size >> 1));

            int ixs = (x1 + dx >> shift) + 131 * layer;
            int izs = (z1 + dz >> shift) + 131 * layer;

            SurfaceProperties area = mapGenerator.GetArea(xs,zs);
            // Określamy losowość struktury.
            byte strip = prng.HashToByte(ixs, izs);
            // Nothing is placed where the cell centre's area has a positive volcanoOrCloud.
            if (area.volcanoOrCloud > 0) return;
            // Pobieramy ewentualną strukturę.
            Biome biome = area.biome;
            // Pick may rewrite biome, and the switch below uses the rewritten value. A null result
            // means the cell gets no structure.
            CompressedStructure cs = structureIndex.Pick(ref biome, layer, strip);
            // Jeżeli strukturą nie jest podziemna jaskina, lub step size jest nieznaczny, losujemy jej położenie względem parenta.
            if (cs == null) return;
            int yctr = 0;
            byte dir = prng.HashToByte(ixs ^ 137, izs ^ 137);
            bool xflip = false;
            bool zflip = false;
            Vector3i sh0 = cs.Transform((sbyte)dir, xflip, zflip, cs.min);
            Vector3i sh1 = cs.Transform((sbyte)dir, xflip, zflip, cs.max);
            // MinAxis and MaxAxis sort the two transformed corners per axis into a box, because a
            // rotation can swap which corner is smaller.
            Vector3i xm0 = Vector3i.MinAxis(sh0, sh1);
            Vector3i xm1 = Vector3i.MaxAxis(sh0, sh1);
            int xsh = (size >> 1) + xm0.X;
            int zsh = (size >> 1) + xm0.Z;
            int xshm = (size >> 1) - xm1.X;
            int zshm = (size >> 1) - xm1.Z;
            int xsp = prng.HashToByte(ixs ^ 67, izs ^ 67);
            int zsp = prng.HashToByte(ixs ^ 97, izs ^ 97);
            // Scales the hashed byte (0..255) to an offset between -xsh and xshm. This keeps the
            // rotated footprint inside the size blocks starting at x1+dx. For example, size 16 and
            // a box from -2 to 3 give xsh = 6 and xshm = 5; byte 128 then gives (11*128 >> 8) - 6
            // = -1.
            xsp = ((xshm + xsh) * xsp >> 8) - xsh;
            zsp = ((zshm + zsh) * zsp >> 8) - zsh;
            int xss = xs + xsp;
            int zss = zs + zsp;
            area = mapGenerator.GetArea(xss, zss);
            // The area is read again at the shifted spot. yss is a band-local height, and the
            // final placement adds yadj and subtracts y1 to make it chunk-local.
            int yss = area.height;
            // Jeżeli jest to jaskinia, to losujemy jej pozycję oddzielnie.
            switch (biome)
            {
                case Biome.Cave:
                    // For caves, a depth is picked below the surface that leaves room for the
                    // structure's height. For example, height 100, depth 40 and a Y span of 10
                    // give dst = 49; byte 128 then gives yctr = 24 and yss = 100 - 24 - max.Y - 1.
                    // Chunks starting above 410 get no caves.
                    int dst = (area.height - area.depth) - (cs.max.Y - cs.min.Y) - 1;
                    if (dst < 0 || y1 > 410) return;
                    yctr = prng.HashToByte(ixs ^ 71, izs ^ 71) * dst >> 8;
                    yss = (area.height - yctr) - cs.max.Y - 1;
                    break;
                case Biome.WaterSurface:
                case Biome.LavaSea:
                case Biome.SpaceSwampSeaSurface:
                case Biome.WaterTown:
                case Biome.IceWaterTown:
                case Biome.IceWaterSurface:
                case Biome.SpaceSwampSeaTown:
                    // These structures sit on the water surface and need the water at or above the
                    // ground.
                    if (area.waterHeight < area.height) return;
                    yss = area.waterHeight;
                    break;
                case Biome.ShallowSea:
                case Biome.SkyTown:
                case Biome.SpaceVisitorsTown:
                case Biome.IceShallowSea:
                    // These need the shifted spot to still have the biome that Pick settled on.
                    if (area.biome != biome) return;
                    break;
                case Biome.Exosphere:
                case Biome.ExosphereSpaceShips:
                    Block ground = groundGenerator.GenerateBlock(xss, yss - 1, zss, ref area);
                    // Lowering y1 by 20 raises the structure by 20 blocks in the chunk-local
                    // offset.
                    y1 -= 20;
                    if (!ReferenceEquals(ground.type, BlockTypes.SpaceBrightSunlit)) return;
                    break;


                default:
                    // Otherwise, the block just below the chosen spot, generated in band-local
                    // coordinates, must be solid.
                    if (!groundGenerator.GenerateBlock(xss, yss - 1, zss, ref area).IsSolid) return;
                    break;
            }
            // Umieszczamy ewentualną parenta.
            cs.Place(blocks, (sbyte)dir, xflip, zflip, new Vector3i(xss - x1, yss + yadj - y1, zss - z1));
        }

        private void PlaceStructures(int x1, int y1, int z1, Block[,,] blocks)
        {
            // Runs layers 3, 2, 1 and 0 in that order. Layer 3 uses 16-block cells at offsets -8,
            // 8 and 24 (nine calls), layer 2 uses 16-block cells at 0 and 16 (four calls), layer 1
            // uses 32-block cells at -16 and 16 (four calls), and layer 0 uses one 32-block cell.
            for (int p = -8; p < 32; p += 16)
            {
                for (int pp = -8; pp < 32; pp += 16)
                {
                    PlaceStructure(x1, y1, z1, p, pp, 4, 3, blocks);
                }
            }
            for (int p = 0; p < 32; p += 16)
            {
                for (int pp = 0; pp < 32; pp += 16)
                {
                    PlaceStructure(x1, y1, z1, p, pp, 4, 2, blocks);
                }
            }
            for (int p = -16; p < 32; p += 32)
            {
                for (int pp = -16; pp < 32; pp += 32)
                {
                    PlaceStructure(x1, y1, z1, p, pp, 5, 1, blocks);
                }
            }
            for (int p = 0; p < 32; p += 32)
            {
                for (int pp = 0; pp < 32; pp += 32)
                {
                    PlaceStructure(x1, y1, z1, p, pp, 5, 0, blocks);
                }
            }
        }
        /// <summary>
        /// These buffers are shared by every call and reset at the start of generate, so calls on
        /// one instance must not overlap.
        /// </summary>
        RLE3D runLengthX = new RLE3D(Chunk.Size, Chunk.Size, Chunk.Size);
        RLE3D runLengthZ = new RLE3D(Chunk.Size, Chunk.Size, Chunk.Size);
        LightRLE3D lightRunLengthX = new LightRLE3D(Chunk.Size, Chunk.Size, Chunk.Size);

        /// <summary>
        /// Maps a world y to a band, a variant k and yadj, the world height of local y 0, so ground
        /// generators see y - yadj. Variants change every 128 blocks and wrap through &amp; 3. For
        /// example, y = 700 gives k = (200 &gt;&gt; 7) &amp; 3 = 1 and yadj = 564 + 128 = 692, and
        /// y = -321 gives (-1 &gt;&gt; 7) &amp; 3 = 3 and yadj = -256 + (-1 &amp; ~127) = -384. The
        /// exosphere spans only 90 blocks, so its k is always 0.
        /// </summary>
        private void CalculateLayer(int y1,out IGroundGenerator groundGenerator, out IMapGenerator mapGenerator,out int yadj)
        {
            if (y1 >= 500)
            {
                int k = ((y1 - 500) >> 7) & 3;
                groundGenerator = spaceGenerator[k];
                mapGenerator = spaceMapGenerator[k];
                yadj = 500 + 64 + ((y1 - 500) & ~127);
            }
            else if (y1 >= 410 && y1 < 500)
            {
                int k = ((y1 - 410) >> 7) & 3;
                groundGenerator = exosphereGenerator[k];
                mapGenerator = exosphereMapGenerator[k];
                yadj = 410 + 20 + ((y1 - 410) & ~127);
            }
            else if (y1 >= 192 && y1 < 410)
            {
                int k = ((y1 - 192) >> 7) & 3;
                groundGenerator = stratosphereGenerator[k];
                mapGenerator = stratosphereMapGenerator[k];
                yadj = 192 + 60 + ((y1 - 192) & ~127);
            }
            else if (y1 < -192)
            {
                int k = ((y1 + 256+64) >> 7) & 3;
                groundGenerator = mantleGenerator[k];
                mapGenerator = mantleMapGenerator[k];
                yadj = -256 + ((y1 + 256 + 64) & ~127);
            }
            else
            {
                groundGenerator = litosphereGenerator;
                mapGenerator = litosphereMapGenerator;
                yadj = 0;
            }
        }


        public Chunk generate(int x1, int y1, int z1, ChunkPersistence persisted)
        {
            Block[,,] blocks = new Block[Chunk.Size, Chunk.Size, Chunk.Size];
            // This must run before PlaceStructures, which reads the band fields, and the whole
            // chunk uses the band of its lowest y.
            CalculateLayer(y1,out groundGenerator, out mapGenerator, out yadj);
            runLengthX.Reset();
            runLengthZ.Reset();
            lightRunLengthX.Reset();
            int x2 = x1 + blocks.GetLength(0);
            int y2 = y1 + blocks.GetLength(1);
            int z2 = z1 + blocks.GetLength(2);
            bool notEmpty = false;
            // The iterator must yield saved blocks in the same x, z, y order as the loops below.
            ChunkPersistence.Iterator persistI = persisted.iterator();
            // Umieszczamy struktury w chunku.

            PlaceStructures(x1, y1, z1, blocks);
            
            for (int x = x1; x < x2; x++)
            {
                int xi = x - x1;
                for (int z = z1; z < z2; z++)
                {
                    int zi = z - z1;
                    // Surface properties are fetched once per column and shared by every block in
                    // that column.
                    SurfaceProperties area = mapGenerator.GetArea(x, z);
                    BlockLight light = BlockLight.DARK;
                    for (int y = y1; y < y2; y++)
                    {
                        int yi = y - y1;
                        Block b = persistI.next();
                        // Structure blocks already written into blocks fill positions that have no
                        // saved block. Each cell is read before the loop overwrites it.
                        if (b.id == BlockTypes.Unknown.id) b = blocks[xi,yi,zi];
                        if (b.id == BlockTypes.Unknown.id) b = groundGenerator.GenerateBlock(x, y - yadj, z, ref area);
                        BlockType bt = b.type;
                        runLengthX.Add(yi, zi, b.id, 1);
                        runLengthZ.Add(xi, yi, b.id, 1);
                        // Light is carried up the column from a dark start. Each block lowers it
                        // by opacity + 1, and it is then raised to that block's own light.
                        light -= (b.Opacity + 1);
                        light = light.max(b.light);
                        b.light = light;
                        lightRunLengthX.Add(yi, zi, b.light, 1);
                        blocks[xi, yi, zi] = b;
                        notEmpty |= bt.visible;
                    }
                }
            }
            
            // The light buffer is handed over uncompressed and is reset on the next call, so the
            // chunk must not keep it.
            return new Chunk(x1, y1, z1, blocks, runLengthX.compress(), runLengthZ.compress(), lightRunLengthX,persisted) { empty = !notEmpty };
        }


        /// <summary>
        /// Returns the area of the band that holds y, and yadj gives that band's offset.
        /// </summary>
        public SurfaceProperties GetEnvironment(int x, int y, int z, out int yadj)
        {
            IMapGenerator mapGenerator;
            IGroundGenerator groundGenerator;
            CalculateLayer(y, out groundGenerator, out mapGenerator, out yadj);
            return mapGenerator.GetArea(x, z);
        }
    }
}
