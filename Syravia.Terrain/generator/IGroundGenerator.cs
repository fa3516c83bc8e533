/*
 * Chooses the block at x, y, z from a surface description passed by reference.
 */
using Syravia.Terrain.chunk;

namespace Syravia.Terrain.generator {
	public interface IGroundGenerator {
		Block GenerateBlock(int x, int y, int z, ref SurfaceProperties area);
	}
}
