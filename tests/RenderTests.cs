/*
 * Renders chunks made by the flat generator with a few saved blocks and checks the resulting mesh.
 * The checks cover how many index entries land in each material's list, where the vertices sit,
 * and what alpha and uv values they carry. The counts below hold four entries per shown face.
 */
using System.Collections.Generic;
using System.Linq;
using Syravia.Host;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using Syravia.Terrain.generator;
using Syravia.Terrain.renderer;
using UnityEngine;
using Xunit;

namespace Syravia.Tests
{
    /// <summary>
    /// Chunks of the flat world's open sky with a few blocks saved into them, rendered as the game
    /// renders them.
    /// </summary>
    public class RenderTests
    {
        private readonly ChunkRenderer renderer = new ChunkRenderer(new MeshBuilder());

        /// <summary>
        /// Copies each position and block into the saved edits, then generates the chunk at 0, 0, 0
        /// with the flat generator built from "a".
        /// </summary>
        private static Chunk Sky(Dictionary<Vector3i, Block> blocks)
        {
            ChunkPersistence edits = new ChunkPersistence();
            foreach (KeyValuePair<Vector3i, Block> b in blocks)
                edits.Set(b.Key.X, b.Key.Y, b.Key.Z, b.Value);
            return new ChunkGeneratorFlat("a").generate(0, 0, 0, edits);
        }

        /// <summary>
        /// Maps one material's index list to vertex positions, one per index, so shared corners
        /// repeat.
        /// </summary>
        private static Vector3[] Corners(MeshParams mesh, int material)
        {
            return mesh.triangles[material].Select(i => mesh.vertices[i]).ToArray();
        }

        [Fact]
        public void ALoneCubeGivesSixShadedQuadsOnTheCube()
        {
            MeshParams mesh = renderer.Render(Sky(new Dictionary<Vector3i, Block> { { new Vector3i(5, 5, 5), new Block(BlockTypes.Rock, 21) } }));
            // Six faces times four entries gives 24.
            Assert.Equal(24, mesh.triangles[Surface.OPAQUEMAT].Length);
            Vector3[] corners = Corners(mesh, Surface.OPAQUEMAT);
            Assert.All(corners, v => Assert.True((v.x == 5 || v.x == 6) && (v.y == 5 || v.y == 6) && (v.z == 5 || v.z == 6)));
            // All entries fall on the eight corners of the unit cube at (5,5,5).
            Assert.Equal(8, corners.Distinct().Count());
            // The faces carry four distinct alpha levels, and uv.x equals entry 21 of RGBEnc2 over
            // 4096, the 21 given to the Block.
            Assert.Equal(new byte[] { 127, 153, 204, 255 }, mesh.triangles[0].Select(i => mesh.colors[i].a).Distinct().OrderBy(a => a));
            Assert.All(mesh.triangles[0], i => Assert.Equal(RYBUtil.RGBEnc2[21] / 4096f, mesh.uv[i].x));
        }

        [Fact]
        public void SharedFacesAreHiddenByCullingAndSelfCull()
        {
            MeshParams stones = renderer.Render(Sky(new Dictionary<Vector3i, Block>
            {
                { new Vector3i(5, 5, 5), new Block(BlockTypes.Rock) }, { new Vector3i(6, 5, 5), new Block(BlockTypes.Rock) }
            }));
            // Two touching rocks show 12 − 2 = 10 faces, which is 40 entries.
            Assert.Equal(40, stones.triangles[Surface.OPAQUEMAT].Length);

            MeshParams glass = renderer.Render(Sky(new Dictionary<Vector3i, Block>
            {
                { new Vector3i(5, 5, 5), new Block(BlockTypes.Glass) }, { new Vector3i(6, 5, 5), new Block(BlockTypes.Glass) },
                { new Vector3i(5, 9, 5), new Block(BlockTypes.Glass) }, { new Vector3i(6, 9, 5), new Block(BlockTypes.Water) }
            }));
            // The glass pair culls its shared faces like rock, giving 40. The glass beside water
            // keeps all six faces, adding 24, and the water puts its own 24 in the liquid list.
            Assert.Equal(40 + 24, glass.triangles[Surface.TRANSPARENTMAT].Length);
            Assert.Equal(24, glass.triangles[Surface.LIQUIDMAT].Length);
        }

        [Fact]
        public void GrassSidesTakeTheTopLookOverOpaqueGround()
        {
            Dictionary<Vector3i, Block> blocks = new Dictionary<Vector3i, Block> { { new Vector3i(5, 5, 5), new Block(BlockTypes.Sod) } };
            MeshParams alone = renderer.Render(Sky(blocks));
            blocks[new Vector3i(5, 4, 4)] = new Block(BlockTypes.Rock);
            MeshParams overRock = renderer.Render(Sky(blocks));
            // uv.y packs a texture's column and row: 16 for the grass side texture, 0 for the top one.
            Assert.Equal(4 * 4, alone.triangles[Surface.OPAQUEMAT].Count(i => alone.uv[i].y == 16));
            Assert.Equal(3 * 4, overRock.triangles[Surface.OPAQUEMAT].Count(i => overRock.uv[i].y == 16));
        }

        [Fact]
        public void ModelsCrossesAndFireHaveTheirOwnOutput()
        {
            MeshParams mesh = renderer.Render(Sky(new Dictionary<Vector3i, Block>
            {
                { new Vector3i(8, 8, 8), new Block(BlockTypes.Bed) },
                { new Vector3i(3, 3, 3), new Block(BlockTypes.RoseFlower) },
                { new Vector3i(10, 10, 10), BlockTypes.Plank.SetBlockFire(new Block(BlockTypes.Plank)) }
            }));
            // The bed is listed in models under its position. The rose adds 8 entries, two faces.
            // The burning plank adds 24 fire entries and still its own 24 opaque ones, so the bed
            // and rose add nothing opaque.
            Assert.Equal(BlockTypes.Bed.model, mesh.models[new Vector3i(8, 8, 8)]);
            Assert.Equal(8, mesh.triangles[Surface.SHAPEDMAT].Length);
            Assert.Equal(24, mesh.fireTriangles.Length);
            Assert.Equal(24, mesh.triangles[Surface.OPAQUEMAT].Length);
        }

        [Fact]
        public void EmptyChunksGiveNothingAndGeneratedOnesQuads()
        {
            // With no saved blocks the chunk renders to null, not to an empty mesh.
            Assert.Null(renderer.Render(Sky(new Dictionary<Vector3i, Block>())));
            ChunkGeneratorV2 generator = new ChunkGeneratorV2("a", new StructureIndex());
            // A chunk from the other generator, with empty edits, yields opaque faces.
            MeshParams mesh = renderer.Render(generator.generate(0, 0, 0, new ChunkPersistence()));
            Assert.True(mesh.triangles[Surface.OPAQUEMAT].Length > 0);
        }
    }
}
