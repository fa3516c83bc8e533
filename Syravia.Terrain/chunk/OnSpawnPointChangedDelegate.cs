/*
 * Callback type that receives the whole spawn-point list, used by IWorld.SpawnPointChanged.
 */
using System.Collections.Generic;

namespace Syravia.Terrain.chunk {
	public delegate void OnSpawnPointChangedDelegate(List<SpawnPoint> spawnPoints);
}
