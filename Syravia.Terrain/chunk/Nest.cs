/*
 * Declares a cube block type with fixed base settings and a constant tick interval, inheriting
 * Tick.
 */
using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.chunk
{
	
	public class Nest : BlockType
	{
		
        /// <summary>
        /// Unlike YellowFlower, passes true first, 5 instead of 3, and 4s instead of 3s.
        /// </summary>
        public Nest(string name)
            : base(name, true, false, true, false, true, true,
                         new BlockLight(15, 3, 15, 6), 2, 5, -1, -1, -1, -1, -1, -1,
                         null, 2, 4, 4, 4, 4, DigSound.Grass, false, false, Shape.Cube, true,
                         0, 0f, 0f, false, false, false, false, false, false)
			
		{ }
	
		
		
		/// <summary>
		/// Same fixed interval for every data value.
		/// </summary>
		public override float tickSchedule (byte data)
		{

			return 5;
		}
		
		
	}
}
