namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// The see-through liquid of the acid rivers and seas.
    /// </summary>
    public class AcidBlock : BlockType
    {
        public AcidBlock(string name)
            : base(name, false, true, false, true, false, true, BlockLight.TRANSPARENT, Surface.LIQUIDMAT, 13,
                -1, -1, -1, -1, -1, -1, null, 2, 2, 2, 2, 2, DigSound.Liquid, false, false, Shape.Cube, true, 0, 0f, 0f,
                false, false, false, false, false, false)
        {
        }
    }
}
