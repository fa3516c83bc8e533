/*
 * Fixes the lava kind's properties: texture 14 on all six sides, liquid material, a null opacity
 * that the base turns into OPAQUE, and its own light of red 15 and green 8.
 */
namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// A glowing liquid that nothing sees through.
    /// </summary>
    public class LavaBlock : BlockType
    {
        public LavaBlock(string name)
            : base(name, false, true, false, true, false, true, null, Surface.LIQUIDMAT, 14,
                -1, -1, -1, -1, -1, -1, new BlockLight(15, 8, 0, 0), 2, 2, 2, 2, 2, DigSound.Liquid, false, false,
                Shape.Cube, true, 0, 0f, 0f, false, false, false, false, false, false)
        {
        }
    }
}
