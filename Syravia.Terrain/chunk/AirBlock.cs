namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// Empty space: not solid, not drawn, lets all light through.
    /// </summary>
    public class AirBlock : BlockType
    {
        public AirBlock(string name)
            : base(name, false, false, false, false, false, true, BlockLight.TRANSPARENT, Surface.OPAQUEMAT, -1,
                -1, -1, -1, -1, -1, -1, null, 0, 0, 0, 0, 0, DigSound.None, false, false, Shape.Cube, false, 0, 0f, 0f,
                false, false, false, false, true, false)
        {
        }
    }
}
