/*
 * Picks a compressed structure for a biome, a layer and a random byte.
 */
using Syravia.MathLib;
using Syravia.Terrain;
using Syravia.Terrain.chunk;

namespace Syravia.Terrain.generator {
	public interface IStructureIndex
	{
		CompressedStructure Pick(ref Biome biome, int layer, byte rnd);
	}
}
