/*
 * Surface description returned by GetEnvironment and by IMapGenerator.GetArea.
 */
namespace Syravia.Terrain {
	public struct SurfaceProperties {
		public Biome biome;
		public short height;
		public short depth;
		public short waterHeight;
		public byte sinkHole;
		public byte volcanoOrCloud;
		public sbyte temperature;
	}
}
