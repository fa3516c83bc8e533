/*
 * Defines the storage contract behind a world. Chunks are loaded and saved by chunk coordinates.
 * Spawn points are saved as a whole list. Vector3, float and string values are stored under string
 * keys, and chest contents and free-form data are kept per coordinate or key.
 */
using System.Collections.Generic;
using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.chunk {
	public interface IWorldPersistence {
		string seed { get; set; }

		ChunkPersistence Load(int cx, int cy, int cz);

		void Save(int cx, int cy, int cz, ChunkPersistence chunkPersistence);

		void Save(List<SpawnPoint> spawnPoints);

		List<SpawnPoint> LoadSpawnPoints();

		void Save(string key, Vector3 value);

		void Save(string key, string value);

		/// <summary>
		/// C# cannot overload methods on return type alone. That is why this loader returns
		/// Vector3, while floats and strings need the separately named LoadFloat and LoadString.
		/// </summary>
		Vector3 Load(string key);

		void Delete(string key);

		void Save(string key, float value);

		float LoadFloat(string key);

		string LoadString(string key);

		List<LootItem> GetChestContent(Vector3i chestCoord);

		void SetChestContent(Vector3i chestCoord, List<LootItem> items);

		void DeleteChest(Vector3i chestCoord);

		object GetData(Vector3i coord);

		void SetData(Vector3i coord, object obj);

		void DeleteData(Vector3i coord);

		object GetData(string key);

		void SetData(string key, object obj);

		void DeleteData(string key);

		WorldMode Mode { get; set; }
	}
}
