using System;
using UnityEngine;

namespace Syravia.MathLib
{
    /// <summary>
    /// Axis aligned bounding box.
    /// </summary>
    [CLSCompliant(false)]
    public struct AABB
    {
        public AABB(Vector3 min, Vector3 max)
        {
        }
    }
}
