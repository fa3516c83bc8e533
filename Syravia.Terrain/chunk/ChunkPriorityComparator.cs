/*
 * Orders chunk keys by squared distance from each chunk's centre to the player, so an ascending
 * sort puts nearer chunks first.
 */
using System.Collections.Generic;
using Syravia.MathLib;

namespace Syravia.Terrain.chunk
{
	internal class ChunkPriorityComparator : IComparer<Vector3i>
	{
		private readonly Vector3i PlayerPosition;

		internal ChunkPriorityComparator (Vector3i playerPosition)
		{
			PlayerPosition = playerPosition;
		}

		public int Compare (Vector3i key1, Vector3i key2)
		{
			// Shifting the key left by LogSize gives the chunk's corner in blocks, and adding half
			// of Size moves it to the centre.
			Vector3i pos1 = key1.ShiftLeft (Chunk.LogSize) + (Chunk.Size >> 1);
			Vector3i pos2 = key2.ShiftLeft (Chunk.LogSize) + (Chunk.Size >> 1);

			int len1 = (pos1 - PlayerPosition).LengthSquared ();
			int len2 = (pos2 - PlayerPosition).LengthSquared ();
	
			if (len1 > len2) {
				return +1;
			} else if (len1 < len2) {
				return -1;
			}
			return 0;
		}
	}
}
