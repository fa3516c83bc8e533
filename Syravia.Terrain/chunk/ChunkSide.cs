/*
 * Bit-flag chunk faces that combine by OR, for example East | Up = 17.
 */
using System;

namespace Syravia.Terrain.chunk {
	[Flags]
	public enum ChunkSide {
		None = 0,
		East = 1 << 0,
		West = 1 << 1,
		North = 1 << 2,
		South = 1 << 3,
		Up = 1 << 4,
		Down = 1 << 5
	}
}
