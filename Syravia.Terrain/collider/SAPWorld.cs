using UnityEngine;

namespace Syravia.Terrain.collider
{
    /// <summary>
    /// Sweep and prune, or sort and sweep, is a algorithm used to detect if different bounding boxes are colliding with each other.
    /// </summary>
    public class SAPWorld : SweepAndPrune
    {
        //Only one "dimension" should be needed for this game, as the bounding boxes are only moving forward and backword

        /// <summary>
        /// An array of all the bounding boxes inside this world.
        /// </summary>
        private SAPBox[] boxes;

        private SAPContainer axisZ;
        
        public SAPWorld()
        {
            // Only the Z axis is tracked; 128 is the starting capacity passed to the container.
            axisZ = new SAPContainer(128);
        }
    }
}
