namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// A plant drawn as two crossing planes: the first textures go on one plane, the second on
    /// the other, as the left and right faces of the other cross plants do.
    /// </summary>
    public class CrossBlock : BlockType
    {
        public CrossBlock(string name, bool solid, bool liquid, bool diggable, bool scoopable, bool spawner,
            BlockLight? opacity, BlockLight? light, byte material, short[] textures1, short[] textures2,
            float strength, float shovelstrength, float axestrength, float hammerstrength, DigSound digSound,
            bool connectToFence, float flamable, int model, bool b30)
            : base(name, solid, liquid, diggable, scoopable, spawner, true, opacity, material, -1, -1, -1,
                textures1[0], textures2[0], -1, -1, light, 2, strength, shovelstrength, axestrength, hammerstrength,
                digSound, connectToFence, false, Shape.Cross, true, model, flamable, 0f,
                b30, false, false, false, false, false)
        {
        }
    }
}
