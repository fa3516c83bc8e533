/*
 * Defines the contract for a chunked voxel world and the delegates its events use. Blocks are read
 * and written by world coordinate, one at a time through the indexers or in batches through
 * Modify. Spawn points, chest contents and free-form data keyed by coordinate or string are kept
 * beside the blocks. A persistence backend is attached through the persistence property.
 */
using System.Collections.Generic;
using Syravia.MathLib;

namespace Syravia.Terrain.chunk {

	public delegate void BlockPlacedDelegate(Vector3i coord, Block block);

	public delegate void ChunkDroppedEventHandler(Chunk chunk);

	/// <summary>
	/// Besides the chunk, subscribers receive an integer priority value.
	/// </summary>
	public delegate void ChunkLoadedEventHandler(Chunk chunk, int priority);

	public interface IWorld {
		Block this[int wx, int wy, int wz] { get; set; }

		Block this[Vector3i voxel] { get; set; }

		IWorldPersistence persistence { get; set; }
		void Modify(Dictionary<Vector3i, Block> blocks);
		/// <summary>
		/// This overload takes a callback that is run once the batch is complete.
		/// </summary>
		void Modify(Dictionary<Vector3i, Block> blocks, System.Action OnComplete);

		/// <summary>
		/// Returns the surface description for the voxel and also hands back an adjusted y value
		/// through yadj.
		/// </summary>
		SurfaceProperties GetEnvironment(Vector3i voxel, out int yadj);

		Vector3i MinVisibleRadius { get; }

		Vector3i MaxVisibleRadius { get; }

		/// <summary>
		/// Both radii are set in one call, so the minimum and maximum are supplied together.
		/// </summary>
		void SetVisibleRadii(Vector3i MinVisibleRadius, Vector3i MaxVisibleRadius);

		void InitPlayer(Vector3i point);

		void FollowPlayer(Vector3i point);

		event ChunkDroppedEventHandler ChunkDroppedEvent;

		event ChunkLoadedEventHandler ChunkLoadedEvent;

		event BlockPlacedDelegate BlockPlacedEvent;

		/// <summary>
		/// Чисто для overview
		/// </summary>
		void Save();

		void Stop();

		int Pending();

		int ChunkCount { get; }

		void AddSpawnPoint(SpawnPoint spawnPoint);

		void RemoveSpawnPoint(Vector3i location);

		List<SpawnPoint> GetSpawnPoints();

		event OnSpawnPointChangedDelegate SpawnPointChanged;

		List<LootItem> GetChestContent(Vector3i chestCoord);

		void SetChestContent(Vector3i chestCoord, List<LootItem> items);

		void DeleteChest(Vector3i chestCoord);

		object GetData(Vector3i coord);

		void SetData(Vector3i coord, object obj);

		void DeleteData(Vector3i coord);

		object GetData(string coord);

		void SetData(string coord, object obj);

		void DeleteData(string coord);

		WorldMode Mode { get; set; }
	}
}
