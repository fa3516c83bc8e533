/*
 * Builds a Chunk from coordinates plus its persisted state, and answers block, terrain-height and
 * environment queries.
 */
using Syravia.Terrain.chunk;

namespace Syravia.Terrain.generator {
	public interface IChunkGenerator {
		Block get(int x, int y, int z);
		Chunk generate(int x1, int y1, int z1, ChunkPersistence persisted);
		float GetTerrainHeight(int x, int z);
		SurfaceProperties GetEnvironment(int x, int y, int z, out int adjy);
	}
}
