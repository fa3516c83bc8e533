/*
 * Holds one box on the Z axis as a min and max sweep-and-prune endpoint pair sharing one id, plus
 * its mob number.
 */
using UnityEngine;

namespace Syravia.Terrain.collider
{
    public struct SAPBox
    {
        public SAPEndPoint minZ;
        public SAPEndPoint maxZ;
        public ushort mob;

        public SAPBox(ushort mob, ushort id, float minZ, float maxZ)
        {
            this.mob = mob;
            this.minZ = new SAPEndPoint(id, 0, minZ);
            this.maxZ = new SAPEndPoint(id, SAPEndPoint.Flag.MaxValue, maxZ);
        }
    }

}
