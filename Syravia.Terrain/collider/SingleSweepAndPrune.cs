/*
 * Declares a sweep-and-prune collider that keeps its boxes in a list, and an endpoint struct that
 * pairs an int with a float.
 */
using UnityEngine;  
using System.Collections.Generic;
using Syravia.Terrain.chunk;
using Syravia.MathLib;
using Syravia.Logger;




namespace Syravia.Terrain.collider
{
    struct EndPoint
    {
        private int mData;
        private float mValue;
    }

    
    
    public class SingleSweepAndPrune : SweepAndPrune {
        /// <summary>
        /// Starts empty, since the constructor adds no boxes.
        /// </summary>
        private List<SAPBox> boxes = new List<SAPBox>();
        public SingleSweepAndPrune() {
            
        }
    }
}
