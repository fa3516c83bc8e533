/*
 * Declares a cube block type through fixed base settings and a constant tick interval, keeping the
 * inherited Tick.
 */
using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.chunk
{
	
	public class DesertBirdSpawner : BlockType
	{
		
        /// <summary>
        /// Matches Nest's arguments except 33 for 5 and 3s for 4s.
        /// </summary>
        public DesertBirdSpawner(string name)
            : base(name, true, false, true, false, true, true,
                         new BlockLight(15, 3, 15, 6), 2, 33, -1, -1, -1, -1, -1, -1,
                         null, 2, 3, 3, 3, 3, DigSound.Grass, false, false, Shape.Cube, true,
                         0, 0f, 0f, false, false, false, false, false, false)
			
		{ }
	
		
		
		/// <summary>
		/// Returns 5 for every data value.
		/// </summary>
		public override float tickSchedule (byte data)
		{

			return 5;
		}
		
		
	}
}
