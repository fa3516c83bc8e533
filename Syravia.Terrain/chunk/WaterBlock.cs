namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// A see-through liquid; bodies and light pass through it.
    /// </summary>
    public class WaterBlock : BlockType
    {
        public WaterBlock(string name)
            : base(name, false, true, false, true, false, true, BlockLight.TRANSPARENT, Surface.LIQUIDMAT, 12,
                -1, -1, -1, -1, -1, -1, null, 2, 2, 2, 2, 2, DigSound.Liquid, false, false, Shape.Cube, true, 0, 0f, 0f,
                false, false, false, false, false, false)
        {
        }
    }
}
