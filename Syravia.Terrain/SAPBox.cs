/*
 * Holds a box's integer min and max endpoints and its id.
 */
using Syravia.MathLib;

namespace Syravia.Terrain
{
    public class SAPBox
    {
      
        internal Vector3i minEndpoints;
        internal Vector3i maxEndpoints;
        internal int boxId;
    }
}
