/*
 * Contract that turns one chunk into the mesh data Render returns.
 */
using Syravia.Terrain.chunk;

namespace Syravia.Terrain.renderer {

	public interface IChunkRenderer {
		MeshParams Render(Chunk chunk);
	}

}
