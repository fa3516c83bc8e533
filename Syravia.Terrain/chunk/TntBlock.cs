/*
 * TNT block type with fixed constructor arguments; its tick schedule is 5 while burning and 0
 * otherwise.
 */
using Syravia.Terrain.generator;
using UnityEngine;

namespace Syravia.Terrain.chunk {
	public class TntBlock : BlockType {
		/// <summary>
		/// The top and bottom textures are 28, the four sides use 27, and the dig sound is wood.
		/// </summary>
		public TntBlock(string name)
			: base(name, true, false, true, false, false, true, null, 0,
				-1, 28, 28, 27, 27, 27, 27,
				null, 2, 3, 3, 3, 3,
				DigSound.Wood, false, false,
				Shape.Cube, true, 0, 1, 0, false, false, false, false, false, false) {

		}

		public override float tickSchedule(byte data) {
			return IsOnFire(data) ? 5f : 0f;
		}
	}
}
