/*
 * Adds only a narrower constructor to ColoredBlockType. Faces are still hued from the data byte,
 * and the given light is what each new block of this kind starts with.
 */
namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// A colored block that gives light of its own.
    /// </summary>
    public class GlowColoredBlockType : ColoredBlockType
    {
        /// <summary>
        /// Passes false for b30 and passes connectToTorch by name; ColoredBlockType hands
        /// connectToTorch to the base as cullOthers. b31, b32 and b34 keep their false defaults.
        /// </summary>
        public GlowColoredBlockType(string name, bool solid, bool liquid, bool diggable, bool scoopable, bool spawner, bool selfCull,
            BlockLight? opacity, byte material, short texture, short topTexture, short bottomTexture, short leftTexture,
            short rightTexture, short frontTexture, short backTexture, BlockLight? light, int physicalMaterial,
            float strength, float shovelstrength, float axestrength, float hammerstrength, DigSound digSound,
            bool connectToFence, bool interactive, Shape shape, bool visible, int model, float flamable, float burnEnergy,
            bool connectToTorch)
            : base(name, solid, liquid, diggable, scoopable, spawner, selfCull, opacity, material, texture, topTexture,
                bottomTexture, leftTexture, rightTexture, frontTexture, backTexture, light, physicalMaterial, strength,
                shovelstrength, axestrength, hammerstrength, digSound, connectToFence, interactive, shape, visible, model,
                flamable, burnEnergy,
                false, connectToTorch: connectToTorch)
        {
        }
    }
}
