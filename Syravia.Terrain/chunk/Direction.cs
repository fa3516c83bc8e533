using Syravia.MathLib;

namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// The six faces of a block, in the order of BlockType.surfaces.
    /// </summary>
    public enum Direction
    {
        TOP_FACE,
        BOTTOM_FACE,
        LEFT_FACE,
        RIGHT_FACE,
        BACK_FACE,
        FRONT_FACE
    }

    /// <summary>
    /// The same face indices by the bound they lie on, with each face's outward normal.
    /// </summary>
    public static class BlockFace
    {
        public const int ymax = 0;
        public const int ymin = 1;
        public const int xmin = 2;
        public const int xmax = 3;
        public const int zmin = 4;
        public const int zmax = 5;

        public static readonly Vector3i[] normal =
        {
            new Vector3i(0, 1, 0), new Vector3i(0, -1, 0), new Vector3i(-1, 0, 0),
            new Vector3i(1, 0, 0), new Vector3i(0, 0, -1), new Vector3i(0, 0, 1)
        };
    }
}
