/*
 * Collects quad faces for one block region into reusable fixed-size buffers, then copies the used
 * portion into a MeshParams. Block faces go through the AddFace overloads into four per-material
 * index lists, fire quads through AddFireFace into their own buffers, and model placements through
 * AddModel. Build snapshots all of these, and Reset clears counters and lookup grids before the
 * next region. A block vertex is shared between faces only when its position, UV and colour all
 * match the vertex last stored at its grid cell. Each face appends four indices, so the index
 * lists hold quads rather than triangles.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Syravia.Terrain.chunk;
using UnityEngine;
using Color = UnityEngine.Color;
using Syravia.MathLib;
using BlockFace = Syravia.Terrain.chunk.BlockFace;

namespace Syravia.Terrain.renderer {

	public class MeshBuilder : IMeshBuilder
	{
		public static Rect[] textureUv = new Rect[256];

		private Vector3[] fireVertexBuffer = new Vector3[65536];
		private Vector2[] fireUvBuffer = new Vector2[65536];
		private int[] fireTriangleBuffer = new int[262144];
		/// <summary>
		/// The fire grid has 33 cells per axis and is indexed by raw coordinates, so fire vertices
		/// must lie in 0..32 on each axis; a cell value of zero means empty.
		/// </summary>
		private int[,,] fireVertexIndex = new int[33, 33, 33];
		private int fireVertexCount;
		private int fireTriangleCount;
		
		private Vector3[] vertexBuffer = new Vector3[65536];
		private int[][] trianglesBuffer = new int[4][];
		private Color32[] colorBuffer = new Color32[65536];
		private Vector2[] uvBuffer = new Vector2[65536];
		
		private int[] trianglesCount = new int[4];
		/// <summary>
		/// Cells are chosen by the low five bits of each coordinate, so 0 and 32 share a cell; a
		/// later vertex overwrites the earlier one, and lookups for the earlier one then append a
		/// new vertex.
		/// </summary>
		private int[,,] vertexIndex = new int[32, 32, 32];
		private int vertexCount;
		const float hueadjust = 1f/4096;
		const float uvadjust = 1f/256;

		private Dictionary<Vector3i, int> models = new Dictionary<Vector3i, int>(new Vector3iEqualityComparer());

		public MeshBuilder()
		{
			for(int i = 0; i < trianglesBuffer.Length; i++)
			{
				// 65536*4 entries fit 65536 quads per material; exceeding this, or 65536 vertices,
				// throws IndexOutOfRangeException.
				trianglesBuffer[i] = new int[65536*4];
			}
		}

		private static bool eq(Color32 c1, Color32 c2)
		{
				return c1.r == c2.r && c1.g == c2.g && c1.b == c2.b && c1.a == c2.a;
		}

		/// <summary>
		/// Returns the index stored at the vertex's grid cell when that vertex matches position, UV
		/// and colour exactly; otherwise it appends the vertex and points the cell at it.
		/// </summary>
		private int AddVertex(Vector3i v, Vector2 uv1, Color32 light)
		{
			var gx = v.X & 31;
			var gy = v.Y & 31;
			var gz = v.Z & 31;
			int index = vertexIndex[gx, gy, gz];
			Vector3 u = new Vector3(v.X, v.Y, v.Z);
			if (index != 0 && vertexBuffer[index] == u && uvBuffer[index] == uv1 && eq(colorBuffer[index], light))
			{
				return index;
			}
			vertexBuffer[vertexCount] = u;
			uvBuffer[vertexCount] = uv1;
			colorBuffer[vertexCount] = light;
			vertexIndex[gx, gy, gz] = vertexCount;
			return vertexCount++;
		}

		public void AddModel(int x, int y, int z, int model)
		{
			// Dictionary.Add throws ArgumentException when a model is already placed at the same
			// position.
			models.Add(new Vector3i(x,y,z), model);
		}

		public void AddFace(Vector3i v0, Vector3i v1, Vector3i v2, Vector3i v3, Surface s, Color32 light)
		{

			var sm = s.Material;
			// The texture number is split into a column (low three bits) and a row; texture 11
			// gives column 3, row 1, so the corners get (3,1), (3,2), (4,2), (4,1) in tile units.
			var tx = s.Texture & 7;
			var ty = s.Texture >> 3;
			Vector2 lu = new Vector2(tx, ty);
			Vector2 ru = new Vector2(tx, ty + 1);
			Vector2 ld = new Vector2(tx + 1, ty + 1);
			Vector2 rd = new Vector2(tx + 1, ty);
			// Each channel is multiplied by four and kept as a byte, so inputs above 63 wrap.
			Color32 c = new Color32((byte) (light.r<<2),(byte)(light.g<<2),(byte)(light.b<<2),(byte)(light.a<<2));

			var _v0 = AddVertex(v0, lu, c);
			var _v1 = AddVertex(v1, ru, c);
			var _v2 = AddVertex(v2, ld, c);
			var _v3 = AddVertex(v3, rd, c);

			var triangles = trianglesBuffer[sm];
			var index = trianglesCount[sm];

			triangles[index++] = _v0;
			triangles[index++] = _v1;
			triangles[index++] = _v2;
			triangles[index++] = _v3;

			trianglesCount[sm] = index;
		}
		public void AddFace(Vector3i v0, Vector3i v1, Vector3i v2, Vector3i v3, Surface s, SurfaceLight light, int face)
		{

			var tx = s.Texture & 7;
			var ty = s.Texture >> 3;
			var sm = s.Material;
			var normal = BlockFace.normal[face];
			// The four corner lights (ll, ul, ur, lr) are each packed with the face normal, so
			// corners can differ in colour.
			var light1 = RYBUtil.Pack(light.ll, normal.X, normal.Y, normal.Z);
			var light2 = RYBUtil.Pack(light.ul, normal.X, normal.Y, normal.Z);
			var light3 = RYBUtil.Pack(light.ur, normal.X, normal.Y, normal.Z);
			var light4 = RYBUtil.Pack(light.lr, normal.X, normal.Y, normal.Z);
			int _v0, _v1, _v2, _v3;
				var q = RYBUtil.RGBEnc2[s.Hue & 63];
				// All four corners share one UV: x is the encoded hue scaled by 1/4096, and y
				// packs column and row, e.g. texture 11 gives (3<<4)|1 = 49.
				Vector2 luv = new Vector2(q*hueadjust, (tx << 4) | ty);
				_v0 = AddVertex(v0, luv, light1);
				_v1 = AddVertex(v1, luv, light2);
				_v2 = AddVertex(v2, luv, light3);
				_v3 = AddVertex(v3, luv, light4);

			var triangles = trianglesBuffer[sm];
			var index = trianglesCount[sm];

				triangles[index++] = _v0;
				triangles[index++] = _v1;
				triangles[index++] = _v2;
				triangles[index++] = _v3;

			trianglesCount[sm] = index;
		}

		public void AddFireFace(Vector3i v0, Vector3i v1, Vector3i v2, Vector3i v3)
		{
			int _v0 = AddFireVertex(v0);
			int _v1 = AddFireVertex(v1);
			int _v2 = AddFireVertex(v2);
			int _v3 = AddFireVertex(v3);

			var triangles = fireTriangleBuffer;
			var index = fireTriangleCount;

			triangles[index++] = _v0;
			triangles[index++] = _v1;
			triangles[index++] = _v2;
			triangles[index++] = _v3;

			fireTriangleCount = index;
		}
		private int AddFireVertex(Vector3i v)
		{
			var gx = v.X;
			var gy = v.Y;
			var gz = v.Z;
			int index = fireVertexIndex[gx, gy, gz];
			Vector3 u = new Vector3(v.X, v.Y, v.Z);
			// Fire vertices are shared by position alone, since their UV is derived from position.
			if (index != 0)
			{
				return index;
			}
			fireVertexBuffer[fireVertexCount] = u;
			// For vertex (2,5,3) the UV is (5,5).
			fireUvBuffer[fireVertexCount] = new Vector2(gx + gz, gy);
			fireVertexIndex[gx, gy, gz] = fireVertexCount;
			return fireVertexCount++;
		}

		public void Reset()
		{
			// Buffer contents are left in place; only counts and lookup grids are cleared, because
			// Build copies just the counted prefix.
			vertexCount = 0;
			Array.Clear(vertexIndex, 0, vertexIndex.Length);
			models.Clear();
			Array.Clear(trianglesCount, 0, trianglesCount.Length);
			Array.Clear(fireVertexIndex, 0, fireVertexIndex.Length);
			fireVertexCount = 0;
			fireTriangleCount = 0;
			
		}

		public MeshParams Build()
		{
			// Returns null when nothing was added since the last Reset.
			if (vertexCount > 0 || models.Count() > 0 || fireVertexCount > 0)
			{
				var vertexF = new Vector3[vertexCount];
				Array.Copy(vertexBuffer, vertexF, vertexCount);
				var texture_uvF = new Vector2[vertexCount];
				Array.Copy(uvBuffer, texture_uvF, vertexCount);
				var colorsF = new Color32[vertexCount];
				Array.Copy(colorBuffer, colorsF, vertexCount);

				var trianglesF = new int[trianglesBuffer.Length][];
				for (int i = 0; i < trianglesBuffer.Length; i++)
				{
					trianglesF[i] = new int[trianglesCount[i]];
					Array.Copy(trianglesBuffer[i], trianglesF[i], trianglesCount[i]);
					// Build clears the triangle counts but not the vertex counts or models, so
					// Reset is still needed before the next region.
					trianglesCount[i] = 0;
				}
				var fv = new Vector3[fireVertexCount];
				Array.Copy(fireVertexBuffer, fv, fireVertexCount);
				var fu = new Vector2[fireVertexCount];
				Array.Copy(fireUvBuffer, fu, fireVertexCount);
				var ft = new int[fireTriangleCount];
				Array.Copy(fireTriangleBuffer, ft, fireTriangleCount);
				// The models are copied so that Reset clearing the builder's map leaves the
				// returned MeshParams intact.
				var md = new Dictionary<Vector3i, int>(models, new Vector3iEqualityComparer());
				return new MeshParams(vertexF, texture_uvF, colorsF, trianglesF, fv, fu, ft, md);
			}
			return null;
		}


	}
}
