/*
 * Maps a horizontal x, z column to its surface properties.
 */
namespace Syravia.Terrain.generator {
	public interface IMapGenerator {
		SurfaceProperties GetArea(int x, int z);
	}
}
