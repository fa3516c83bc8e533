/*
 * Declares a subclass of ColoredBlockType that adds no fields or methods of its own. Its one
 * constructor hands every argument to the base class.
 */
namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// A see-through colored block; it never hides the faces of its neighbours.
    /// </summary>
    public class TrColoredBlockType : ColoredBlockType
    {
        /// <summary>
        /// Every argument reaches the base constructor unchanged and in the same order, including
        /// the three optional flags, which are false when left out. The body is empty, so an
        /// instance behaves as its ColoredBlockType base sets it up.
        /// </summary>
        public TrColoredBlockType(string name, bool solid, bool liquid, bool diggable, bool scoopable, bool spawner, bool selfCull,
            BlockLight? opacity, byte material, short texture, short topTexture, short bottomTexture, short leftTexture,
            short rightTexture, short frontTexture, short backTexture, BlockLight? light, int physicalMaterial,
            float strength, float shovelstrength, float axestrength, float hammerstrength, DigSound digSound,
            bool connectToFence, bool interactive, Shape shape, bool visible, int model, float flamable, float burnEnergy,
            bool b30 = false, bool b31 = false, bool connectToTorch = false)
            : base(name, solid, liquid, diggable, scoopable, spawner, selfCull, opacity, material, texture, topTexture,
                bottomTexture, leftTexture, rightTexture, frontTexture, backTexture, light, physicalMaterial, strength,
                shovelstrength, axestrength, hammerstrength, digSound, connectToFence, interactive, shape, visible, model,
                flamable, burnEnergy,
                b30, b31, connectToTorch)
        {
        }
    }
}
