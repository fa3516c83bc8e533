using UnityEngine;

namespace Syravia.Terrain.surface
{
    /// <summary>
    /// One face of a cuboid: four corner indices, 0..3 around the bottom and 4..7 above them, and
    /// its outward normal.
    /// </summary>
    public class CuboidFace
    {
        public readonly int[] corners;
        public readonly Vector3 normal;

        public CuboidFace(int c0, int c1, int c2, int c3, Vector3 normal)
        {
            corners = new[] { c0, c1, c2, c3 };
            this.normal = normal;
        }
    }
}
