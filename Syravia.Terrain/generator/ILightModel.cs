/*
 * Lighting contract for chunks: a full pass through enlight and Spread, and updates from one
 * changed block or a batch of previous blocks.
 */
using System.Collections.Generic;
using Syravia.MathLib;
using Syravia.Terrain.chunk;

namespace Syravia.Terrain.generator {
	public interface ILightModel {
		void enlight(Chunk chunk);
		void Spread(Chunk chunk);
		void updateLight(Chunk chunk, Vector3i lpos, Block prev, Block curr);
		void updateLight(Chunk chunk, Dictionary<Vector3i, Block> prevs);
	}
}
