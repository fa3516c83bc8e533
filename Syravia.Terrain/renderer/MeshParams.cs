using System.Collections.Generic;
using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.renderer
{
    /// <summary>
    /// The mesh data of one chunk: faces as quads of four vertex indices, one list per material,
    /// the fire faces apart, and the models by cell.
    /// </summary>
    public class MeshParams
    {
        public readonly Vector3[] vertices;
        public readonly Vector2[] uv;
        public readonly Color32[] colors;
        public readonly int[][] triangles;
        public readonly Vector3[] fireVertices;
        public readonly Vector2[] fireUv;
        public readonly int[] fireTriangles;
        public readonly Dictionary<Vector3i, int> models;

        public MeshParams(Vector3[] vertices, Vector2[] uv, Color32[] colors, int[][] triangles, Vector3[] fireVertices,
            Vector2[] fireUv, int[] fireTriangles, Dictionary<Vector3i, int> models)
        {
            this.vertices = vertices;
            this.uv = uv;
            this.colors = colors;
            this.triangles = triangles;
            this.fireVertices = fireVertices;
            this.fireUv = fireUv;
            this.fireTriangles = fireTriangles;
            this.models = models;
        }
    }
}
