namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// A solid antique stone cube from which creatures spawn.
    /// </summary>
    public class AntiqueSpawnerBlock : BlockType
    {
        public AntiqueSpawnerBlock(string name)
            : base(name, true, false, true, false, true, true, null, Surface.OPAQUEMAT, 47,
                -1, -1, -1, -1, -1, -1, null, 2, 10, 16, 16, 5, DigSound.Stone, true, false, Shape.Cube, true, 0, 0f, 0f,
                false, false, false, true, false, false)
        {
        }
    }
}
