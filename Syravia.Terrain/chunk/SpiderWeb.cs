/*
 * Declares a cube block type with fixed base settings and a constant tick interval, inheriting
 * Tick unchanged.
 */
using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.chunk
{
	
	public class SpiderWeb : BlockType
	{
		
        /// <summary>
        /// Differs from YellowFlower only in the 7, the 2s, and the sand dig sound.
        /// </summary>
        public SpiderWeb(string name)
            : base(name, false, false, true, false, true, true,
                         new BlockLight(15, 3, 15, 6), 2, 7, -1, -1, -1, -1, -1, -1,
                         null, 2, 2, 2, 2, 2, DigSound.Sand, false, false, Shape.Cube, true,
                         0, 0f, 0f, false, false, false, false, false, false)
		{ }
	
		
		
		/// <summary>
		/// The interval does not depend on data.
		/// </summary>
		public override float tickSchedule (byte data)
		{

			return 5;
		}
		
		
	}
}
