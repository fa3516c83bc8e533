// Stand-in for the game's world (IWorld): blocks are read from chunks that a chunk generator
// makes on first use, Modify writes edits into those chunks and records them as saved edits;
// spawn points, chests and data are kept in memory. No streaming, saving or players.
using System;
using System.Collections.Generic;
using Syravia.MathLib;
using Syravia.Terrain;
using Syravia.Terrain.chunk;
using Syravia.Terrain.generator;

namespace Syravia.Host
{
    public class World : IWorld
    {
        private const int Mask = Chunk.Size - 1;

        private readonly IChunkGenerator generator;
        private readonly Dictionary<Vector3i, Chunk> chunks = new Dictionary<Vector3i, Chunk>();
        private readonly List<SpawnPoint> spawnPoints = new List<SpawnPoint>();
        private readonly Dictionary<Vector3i, List<LootItem>> chests = new Dictionary<Vector3i, List<LootItem>>();
        private readonly Dictionary<object, object> data = new Dictionary<object, object>();

        public World(IChunkGenerator generator)
        {
            this.generator = generator;
        }

        /// <summary>
        /// The chunk that holds the voxel, generated the first time it is asked for.
        /// </summary>
        public Chunk ChunkAt(int wx, int wy, int wz)
        {
            Vector3i key = new Vector3i(wx >> Chunk.LogSize, wy >> Chunk.LogSize, wz >> Chunk.LogSize);
            Chunk chunk;
            if (!chunks.TryGetValue(key, out chunk))
            {
                Vector3i origin = key.ShiftLeft(Chunk.LogSize);
                chunk = generator.generate(origin.X, origin.Y, origin.Z, new ChunkPersistence());
                chunks[key] = chunk;
                if (ChunkLoadedEvent != null)
                    ChunkLoadedEvent(chunk, 0);
            }
            return chunk;
        }

        public Block this[int wx, int wy, int wz]
        {
            get { return ChunkAt(wx, wy, wz)[wx & Mask, wy & Mask, wz & Mask]; }
            set { Modify(new Dictionary<Vector3i, Block> { { new Vector3i(wx, wy, wz), value } }); }
        }

        public Block this[Vector3i voxel]
        {
            get { return this[voxel.X, voxel.Y, voxel.Z]; }
            set { this[voxel.X, voxel.Y, voxel.Z] = value; }
        }

        public IWorldPersistence persistence { get; set; }

        public void Modify(Dictionary<Vector3i, Block> blocks)
        {
            foreach (KeyValuePair<Vector3i, Block> change in blocks)
            {
                Vector3i v = change.Key;
                Chunk chunk = ChunkAt(v.X, v.Y, v.Z);
                chunk[v.X & Mask, v.Y & Mask, v.Z & Mask] = change.Value;
                chunk.persisted.Set(v.X & Mask, v.Y & Mask, v.Z & Mask, change.Value);
                if (BlockPlacedEvent != null)
                    BlockPlacedEvent(v, change.Value);
            }
        }

        public void Modify(Dictionary<Vector3i, Block> blocks, Action OnComplete)
        {
            Modify(blocks);
            if (OnComplete != null)
                OnComplete();
        }

        public SurfaceProperties GetEnvironment(Vector3i voxel, out int yadj)
        {
            return generator.GetEnvironment(voxel.X, voxel.Y, voxel.Z, out yadj);
        }

        public Vector3i MinVisibleRadius { get; private set; }

        public Vector3i MaxVisibleRadius { get; private set; }

        public void SetVisibleRadii(Vector3i MinVisibleRadius, Vector3i MaxVisibleRadius)
        {
            this.MinVisibleRadius = MinVisibleRadius;
            this.MaxVisibleRadius = MaxVisibleRadius;
        }

        public void InitPlayer(Vector3i point)
        {
        }

        public void FollowPlayer(Vector3i point)
        {
        }

        public event ChunkDroppedEventHandler ChunkDroppedEvent;

        public event ChunkLoadedEventHandler ChunkLoadedEvent;

        public event BlockPlacedDelegate BlockPlacedEvent;

        public void Save()
        {
        }

        public void Stop()
        {
        }

        public int Pending()
        {
            return 0;
        }

        public int ChunkCount
        {
            get { return chunks.Count; }
        }

        public void AddSpawnPoint(SpawnPoint spawnPoint)
        {
            spawnPoints.Add(spawnPoint);
            if (SpawnPointChanged != null)
                SpawnPointChanged(spawnPoints);
        }

        public void RemoveSpawnPoint(Vector3i location)
        {
            spawnPoints.RemoveAll(p => p.location == location);
            if (SpawnPointChanged != null)
                SpawnPointChanged(spawnPoints);
        }

        public List<SpawnPoint> GetSpawnPoints()
        {
            return spawnPoints;
        }

        public event OnSpawnPointChangedDelegate SpawnPointChanged;

        public List<LootItem> GetChestContent(Vector3i chestCoord)
        {
            List<LootItem> items;
            return chests.TryGetValue(chestCoord, out items) ? items : new List<LootItem>();
        }

        public void SetChestContent(Vector3i chestCoord, List<LootItem> items)
        {
            chests[chestCoord] = items;
        }

        public void DeleteChest(Vector3i chestCoord)
        {
            chests.Remove(chestCoord);
        }

        public object GetData(Vector3i coord)
        {
            object obj;
            return data.TryGetValue(coord, out obj) ? obj : null;
        }

        public void SetData(Vector3i coord, object obj)
        {
            data[coord] = obj;
        }

        public void DeleteData(Vector3i coord)
        {
            data.Remove(coord);
        }

        public object GetData(string coord)
        {
            object obj;
            return data.TryGetValue(coord, out obj) ? obj : null;
        }

        public void SetData(string coord, object obj)
        {
            data[coord] = obj;
        }

        public void DeleteData(string coord)
        {
            data.Remove(coord);
        }

        public WorldMode Mode { get; set; }
    }
}
