namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// A flat see-through plant on water that spawns creatures, with one texture and material.
    /// </summary>
    public class WaterLiliBlock : BlockType
    {
        public WaterLiliBlock(string name, int texture, int material)
            : base(name, false, false, true, false, true, true, BlockLight.TRANSPARENT, (byte)material, (short)texture,
                -1, -1, -1, -1, -1, -1, null, 2, 1, 1, 1, 1, DigSound.Grass, false, false, Shape.Cube, true, 0, 0f, 0f,
                false, false, false, false, false, false)
        {
        }
    }
}
