/*
 * Tests a Unity Bounds box against the unit cube whose minimum corner is an integer voxel,
 * optionally also giving a per-axis push from the overlap.
 */
using UnityEngine;

namespace Syravia.MathLib
{
	public class BoundsExtensions
	{
		[System.CLSCompliantAttribute(false)]
		public static bool IntersectVoxel (Bounds bounds, Vector3i v)
		{
			var min = bounds.min;
			var max = bounds.max;
			// Comparisons are inclusive, so a box only touching a cube face counts as
			// intersecting.
			return
				max.x >= v.X && min.x <= v.X+1 &&
					max.y >= v.Y && min.y <= v.Y+1 &&
					max.z >= v.Z && min.z <= v.Z+1;
		}

		/// <summary>
		/// Returns the larger-magnitude offset from the cell faces, ties going to minPush: min 0.5,
		/// max 0.7, voxel 0 gives -0.3 against 0.5, so 0.5.
		/// </summary>
		static float calculateVoxelPush (float min, float max, int voxel)
		{
			var maxPush = max - (voxel + 1);
			var minPush = min - voxel;
			if (maxPush > 0)
				maxPush = 0;
			if (minPush < 0)
				minPush = 0;
			return -maxPush > minPush ? maxPush : minPush;
		}

		public static bool IntersectVoxel (Bounds bounds, Vector3i v, out Vector3 push)
		{
			var min = bounds.min;
			var max = bounds.max;
			// Push is computed even when the box misses the cube.
			push = new Vector3(
				calculateVoxelPush (min.x, max.x, v.X),
				calculateVoxelPush (min.y, max.y, v.Y),
				calculateVoxelPush (min.z, max.z, v.Z));
			return max.x >= v.X && min.x <= v.X+1 &&
					max.y >= v.Y && min.y <= v.Y+1 &&
					max.z >= v.Z && min.z <= v.Z+1;
		}
	}
}
