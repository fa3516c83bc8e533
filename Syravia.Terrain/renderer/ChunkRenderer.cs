using Syravia.MathLib;
using Syravia.Terrain.chunk;
using UnityEngine;

namespace Syravia.Terrain.renderer
{
    /// <summary>
    /// Turns a chunk into mesh data through a mesh builder: a quad for every block face that can
    /// be seen, lit by the cell in front of it; models by cell; fire around burning blocks.
    /// </summary>
    public class ChunkRenderer : IChunkRenderer
    {
        /// <summary>
        /// Corners of each face, by Direction, as lower left, upper left, upper right and lower
        /// right seen from outside the block.
        /// </summary>
        private static readonly Vector3i[][] corners =
        {
            new[] { new Vector3i(0, 1, 0), new Vector3i(0, 1, 1), new Vector3i(1, 1, 1), new Vector3i(1, 1, 0) },
            new[] { new Vector3i(0, 0, 1), new Vector3i(0, 0, 0), new Vector3i(1, 0, 0), new Vector3i(1, 0, 1) },
            new[] { new Vector3i(0, 0, 1), new Vector3i(0, 1, 1), new Vector3i(0, 1, 0), new Vector3i(0, 0, 0) },
            new[] { new Vector3i(1, 0, 0), new Vector3i(1, 1, 0), new Vector3i(1, 1, 1), new Vector3i(1, 0, 1) },
            new[] { new Vector3i(0, 0, 0), new Vector3i(0, 1, 0), new Vector3i(1, 1, 0), new Vector3i(1, 0, 0) },
            new[] { new Vector3i(1, 0, 1), new Vector3i(1, 1, 1), new Vector3i(0, 1, 1), new Vector3i(0, 0, 1) }
        };

        /// <summary>
        /// The two diagonal planes of a cross-shaped block, which take its left and right faces.
        /// </summary>
        private static readonly Vector3i[][] crossCorners =
        {
            new[] { new Vector3i(0, 0, 0), new Vector3i(0, 1, 0), new Vector3i(1, 1, 1), new Vector3i(1, 0, 1) },
            new[] { new Vector3i(1, 0, 0), new Vector3i(1, 1, 0), new Vector3i(0, 1, 1), new Vector3i(0, 0, 1) }
        };

        private readonly IMeshBuilder builder;

        public ChunkRenderer(IMeshBuilder builder)
        {
            this.builder = builder;
        }

        /// <summary>
        /// Null when nothing in the chunk is drawn.
        /// </summary>
        public MeshParams Render(Chunk chunk)
        {
            builder.Reset();
            for (int x = 0; x < Chunk.Size; x++)
                for (int y = 0; y < Chunk.Size; y++)
                    for (int z = 0; z < Chunk.Size; z++)
                    {
                        Block block = chunk[x, y, z];
                        BlockType type = block.type;
                        if (!type.visible)
                            continue;
                        Vector3i at = new Vector3i(x, y, z);
                        if (type.IsOnFire(block.data))
                        {
                            foreach (Vector3i[] face in corners)
                                builder.AddFireFace(at + face[0], at + face[1], at + face[2], at + face[3]);
                        }
                        if (type.shape == BlockType.Shape.Model)
                        {
                            builder.AddModel(x, y, z, type.model);
                        }
                        else if (type.shape == BlockType.Shape.Cross)
                        {
                            AddFace(crossCorners[0], at, type.GetSurface(BlockFace.xmin, block.data), block.light, BlockFace.xmin);
                            AddFace(crossCorners[1], at, type.GetSurface(BlockFace.xmax, block.data), block.light, BlockFace.xmax);
                        }
                        else
                        {
                            for (int side = 0; side < corners.Length; side++)
                            {
                                Vector3i n = at + BlockFace.normal[side];
                                Block neighbour = chunk[n.X, n.Y, n.Z];
                                Surface surface = type.GetSurface(neighbour.type, side);
                                if (surface == Surface.Unknown)
                                    surface = type.GetSurface(chunk, x, y, z, side);
                                AddFace(corners[side], at, surface, neighbour.light, side);
                            }
                        }
                    }
            return builder.Build();
        }

        private void AddFace(Vector3i[] face, Vector3i at, Surface surface, BlockLight light, int side)
        {
            if (!surface.Visible)
                return;
            Color32 c = new Color32(light.R, light.G, light.B, light.S);
            builder.AddFace(at + face[0], at + face[1], at + face[2], at + face[3], surface, new SurfaceLight(c, c, c, c), side);
        }
    }
}
