/*
 * Mesh-building contract: callers add fire faces, lit surface faces and models at block
 * coordinates, then Build returns the resulting MeshParams.
 */
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using UnityEngine;

namespace Syravia.Terrain.renderer {

	internal delegate void SurfaceMerged(Surface s, int start, int end, int depth, SurfaceLight light);

	public interface IMeshBuilder {
		void Reset();
		void AddFireFace(Vector3i v0, Vector3i v1, Vector3i v2, Vector3i v3);
		void AddFace(Vector3i v0, Vector3i v1, Vector3i v2, Vector3i v3, Surface s, Color32 light);
		/// <summary>
		/// Takes a SurfaceLight plus a face index instead of one Color32 light value.
		/// </summary>
		void AddFace(Vector3i v0, Vector3i v1, Vector3i v2, Vector3i v3, Surface s, SurfaceLight light, int face);
		void AddModel(int x, int y, int z, int model);
		MeshParams Build();
	}

}
