// Stand-in for the game's structure index (IStructureIndex): two small structures, a tree for
// the open land and a ship for the upper sky, picked by biome, layer and the random byte.
using Syravia.MathLib;
using Syravia.Terrain;
using Syravia.Terrain.chunk;
using Syravia.Terrain.generator;

namespace Syravia.Host
{
    public class StructureIndex : IStructureIndex
    {
        private readonly CompressedStructure tree;
        private readonly CompressedStructure ship;

        public StructureIndex()
        {
            // A trunk of five bark blocks under a three-block-wide crown of leaves.
            Block[,,] treeBlocks = new Block[3, 6, 3];
            for (int x = 0; x < 3; x++)
                for (int y = 3; y < 6; y++)
                    for (int z = 0; z < 3; z++)
                        treeBlocks[x, y, z] = new Block(BlockTypes.Leaves);
            for (int y = 0; y < 5; y++)
                treeBlocks[1, y, 1] = new Block(BlockTypes.Bark);
            tree = new CompressedStructure(new Vector3i(-1, 0, -1), treeBlocks);

            // A flat metal hull, seven long and three wide.
            Block[,,] shipBlocks = new Block[7, 1, 3];
            for (int x = 0; x < 7; x++)
                for (int z = 0; z < 3; z++)
                    shipBlocks[x, 0, z] = new Block(BlockTypes.MetalTile);
            ship = new CompressedStructure(new Vector3i(-3, 0, -1), shipBlocks);
        }

        public CompressedStructure Pick(ref Biome biome, int layer, byte rnd)
        {
            switch (biome)
            {
                case Biome.Greens:
                case Biome.PlainsForest:
                case Biome.OakForest:
                    return layer == 3 && rnd < 96 ? tree : null;
                case Biome.Exosphere:
                case Biome.ExosphereSpaceShips:
                    return layer == 0 && rnd < 128 ? ship : null;
                default:
                    return null;
            }
        }
    }
}
