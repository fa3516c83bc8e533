/*
 * Declares a cube block type with fixed base settings and a constant tick interval; the inherited
 * Tick stays in use.
 */
using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.chunk
{

	public class YellowFlower : BlockType
	{

        public YellowFlower(string name)
            : base(name, false, false, true, false, true, true,
                         new BlockLight(15, 3, 15, 6), 2, 3, -1, -1, -1, -1, -1, -1,
                         null, 2, 3, 3, 3, 3, DigSound.Grass, false, false, Shape.Cube, true,
                         0, 0f, 0f, false, false, false, false, false, false)

        { }



		/// <summary>
		/// Fixed 5 second interval whatever the data value.
		/// </summary>
		public override float tickSchedule (byte data)
		{

			// The int 5 becomes 5f, matching Nest, SpiderWeb and DesertBirdSpawner.
			return 5;
		}


	}
}
