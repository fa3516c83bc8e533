/*
 * Runs the terrain code once from the command line. It takes a seed, builds a generator and a
 * world over it, and finds the ground height at column (0, 0). It then generates, lights, counts
 * and meshes the chunk that holds the top ground block. Next it drops a collider body from ten
 * blocks up until it lands and ticks a sand block placed five up until it stops, printing each
 * result. The world makes its own chunks on demand, so both falls read terrain through it rather
 * than from the chunk counted first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syravia.Host;
using Syravia.MathLib;
using Syravia.Terrain;
using Syravia.Terrain.chunk;
using Syravia.Terrain.collider;
using Syravia.Terrain.generator;
using Syravia.Terrain.renderer;
using UnityEngine;

namespace Syravia.Example
{
    /// <summary>
    /// Generates, lights and renders the chunk that holds the ground at the origin, drops a body and
    /// a sand block onto the ground there, and prints what came of it.
    /// Usage: dotnet run --project example -- [seed]
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string seed = args.Length > 0 ? args[0] : "syravia";
            ChunkGeneratorV2 generator = new ChunkGeneratorV2(seed, new StructureIndex());
            World world = new World(generator);

            int yadj;
            SurfaceProperties area = generator.GetEnvironment(0, 0, 0, out yadj);
            int height = (int)generator.GetTerrainHeight(0, 0);
            Console.WriteLine("seed {0}: surface at (0, 0) is {1}, biome {2}", seed, height, area.biome);

            // Rounds the y of the top ground block down to a chunk boundary. With a chunk size of
            // 32 and height 70, 69 & ~31 gives 64; with height -4, -5 & ~31 gives -32.
            int cy = (height - 1) & ~(Chunk.Size - 1);
            // Generated directly, so this chunk is never stored in world, and later world edits do
            // not change it.
            Chunk chunk = generator.generate(0, cy, 0, new ChunkPersistence());
            // Lighting must come before rendering, since the renderer colours each face with the
            // light of the cell in front of it.
            new LightModel().enlight(chunk);
            Dictionary<string, int> counts = new Dictionary<string, int>();
            for (int x = 0; x < Chunk.Size; x++)
                for (int y = 0; y < Chunk.Size; y++)
                    for (int z = 0; z < Chunk.Size; z++)
                    {
                        string name = chunk[x, y, z].type.name;
                        int n;
                        counts.TryGetValue(name, out n);
                        counts[name] = n + 1;
                    }
            Console.WriteLine("chunk at (0, {0}, 0):", cy);
            foreach (KeyValuePair<string, int> count in counts.OrderByDescending(c => c.Value))
                Console.WriteLine("  {0,6} {1}", count.Value, count.Key);
            MeshParams mesh = new ChunkRenderer(new MeshBuilder()).Render(chunk);
            // Render gives null for an empty chunk. Each material's list holds four indices per
            // quad, so the summed lengths divided by four count the quads.
            int quads = mesh == null ? 0 : mesh.triangles.Sum(t => t.Length) / 4;
            Console.WriteLine("mesh: {0} quads, {1} models", quads, mesh == null ? 0 : mesh.models.Count);

            // A body 0.6 wide and 1.8 tall falls under gravity, one 50th of a second a frame.
            AABBTerrainCollider body = new AABBTerrainCollider(new AABB(new Vector3(-0.3f, 0f, -0.3f), new Vector3(0.3f, 1.8f, 0.3f)), world);
            // Set only by the OnCollide handler. If the body never collides, the printout names
            // the voxel at the origin.
            Vector3i hitVoxel = new Vector3i(0, 0, 0);
            body.OnCollide += hit => hitVoxel = hit.voxel;
            Time.deltaTime = 0.02f;
            Vector3 position = new Vector3(0.5f, height + 10, 0.5f);
            float fall = 0f;
            for (int frame = 0; frame < 500; frame++)
            {
                // Velocity is updated before the move. From ten blocks up, the body covers about
                // 0.00196·n·(n+1) blocks after n frames, so it lands after about 71 frames, well
                // within the 500-frame cap.
                fall -= 9.81f * Time.deltaTime;
                CollisionFlags flags;
                position += body.ClipMove(position, new Vector3(0f, fall * Time.deltaTime, 0f), out flags);
                if ((flags & CollisionFlags.CollidedBelow) != 0)
                    break;
            }
            Console.WriteLine("body rests at {0} on voxel {1}, a {2} block", position.ToString("F2"), hitVoxel, world[hitVoxel].type.name);

            // A falling sand block drops one cell a tick until it settles.
            int sx = 0, sy = height + 5, sz = 0;
            world[sx, sy, sz] = new Block(BlockTypes.Sand, 64);
            // Nonzero data is taken as still falling. The loop ends once the tracked cell's data
            // reads 0, or after 100 ticks.
            for (int tick = 0; tick < 100 && world[sx, sy, sz].data != 0; tick++)
            {
                Dictionary<Vector3i, Block> changes = new Dictionary<Vector3i, Block>();
                // Tick only collects changes into the dictionary, and Modify then writes them into
                // the world's chunks.
                world[sx, sy, sz].type.Tick(world, sx, sy, sz, changes);
                world.Modify(changes);
                // The block is followed downward whenever the cell beneath now holds sand with
                // nonzero data.
                if (world[sx, sy - 1, sz].type == BlockTypes.Sand && world[sx, sy - 1, sz].data != 0)
                    sy--;
            }
            Console.WriteLine("sand dropped at (0, {0}, 0) settled at (0, {1}, 0) on {2}", height + 5, sy, world[sx, sy - 1, sz].type.name);
        }
    }
}
