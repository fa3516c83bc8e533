/*
 * Defines a see-through, colored block kind that gives off light by forwarding to
 * TrColoredBlockType. The constructor only reorders its arguments, so all other behaviour comes
 * from that base.
 */
namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// A see-through colored block that gives light of its own. Its floats come before visible
    /// and model.
    /// </summary>
    public class GlowTrColoredBlockType : TrColoredBlockType
    {
        /// <summary>
        /// Takes flamable and burnEnergy before visible and model. It passes them on in the order
        /// shape, visible, model, flamable, burnEnergy, and it passes connectToTorch by name.
        /// </summary>
        public GlowTrColoredBlockType(string name, bool solid, bool liquid, bool diggable, bool scoopable, bool spawner, bool selfCull,
            BlockLight? opacity, byte material, short texture, short topTexture, short bottomTexture, short leftTexture,
            short rightTexture, short frontTexture, short backTexture, BlockLight? light, int physicalMaterial,
            float strength, float shovelstrength, float axestrength, float hammerstrength, DigSound digSound,
            bool connectToFence, bool interactive, Shape shape, float flamable, float burnEnergy, bool visible, int model,
            bool connectToTorch)
            : base(name, solid, liquid, diggable, scoopable, spawner, selfCull, opacity, material, texture, topTexture,
                bottomTexture, leftTexture, rightTexture, frontTexture, backTexture, light, physicalMaterial, strength,
                shovelstrength, axestrength, hammerstrength, digSound, connectToFence, interactive, shape, visible, model,
                flamable, burnEnergy, connectToTorch: connectToTorch)
        {
        }
    }
}
