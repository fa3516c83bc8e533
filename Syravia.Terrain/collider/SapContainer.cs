/*
 * Holds an array of SAPEndPoint entries and a SAPPairManager, both sized by the constructor's size
 * argument; Expand enlarges the array by count, copying existing entries to the same indices.
 */
using UnityEngine;

namespace Syravia.Terrain.collider
{
    public class SAPContainer
    {
        private SAPEndPoint[] endPoints;
        private SAPPairManager pairManager;

        /// <summary>
        /// Default size is 128; size is unsigned, so a negative size cannot be passed.
        /// </summary>
        public SAPContainer(uint size = 128)
        {
            endPoints = new SAPEndPoint[size];
            pairManager = new SAPPairManager(size);
        }

        private void Expand(int count)
        {
            SAPEndPoint[] eps = endPoints;
            int newSize = eps.Length + count;
            endPoints = new SAPEndPoint[newSize];
            for(int k =0;k < eps.Length; k++)
            {
                endPoints[k] = eps[k];
            }

        }

        public void Insert(params SAPBox[] boxes)
        {

        }

        public UserPair[] FindCollisions()
        {
            return (null);
            
        }
    }
}
