/*
 * Tints a block kind's faces with the data byte. The neighbour-only lookup defers every face that
 * shows by answering Unknown. The chunk-aware lookup then reads the cell's data and sets it as the
 * hue on the stored surface.
 */
namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// A block whose faces are tinted: its data byte is the hue.
    /// </summary>
    public class ColoredBlockType : BlockType
    {
        /// <summary>
        /// The trailing flags fill the base's last flags in order: connectToTorch lands in
        /// cullOthers, b34 lands in air, and the final flag is always false.
        /// </summary>
        public ColoredBlockType(string name, bool solid, bool liquid, bool diggable, bool scoopable, bool spawner, bool selfCull,
            BlockLight? opacity, byte material, short texture, short topTexture, short bottomTexture, short leftTexture,
            short rightTexture, short frontTexture, short backTexture, BlockLight? light, int physicalMaterial,
            float strength, float shovelstrength, float axestrength, float hammerstrength, DigSound digSound,
            bool connectToFence, bool interactive, Shape shape, bool visible, int model, float flamable, float burnEnergy,
            bool b30, bool b31 = false, bool b32 = false, bool connectToTorch = false, bool b34 = false)
            : base(name, solid, liquid, diggable, scoopable, spawner, selfCull, opacity, material, texture, topTexture,
                bottomTexture, leftTexture, rightTexture, frontTexture, backTexture, light, physicalMaterial, strength,
                shovelstrength, axestrength, hammerstrength, digSound, connectToFence, interactive, shape, visible, model,
                flamable, burnEnergy,
                b30, b31, b32, connectToTorch, b34, false)
        {
        }

        /// <summary>
        /// A face that shows is left to the chunk-aware form, which knows the block's hue.
        /// </summary>
        public override Surface GetSurface(BlockType neighbour, int side)
        {
            Surface surface = base.GetSurface(neighbour, side);
            // A face the neighbour hides stays NONE. Only a visible face becomes Unknown, because
            // the hue is not known without the chunk.
            return surface.Visible ? Surface.Unknown : surface;
        }

        public override Surface GetSurface(Chunk chunk, int x, int y, int z, int side)
        {
            // For a cell outside 0..Size-1, the chunk returns a default block, so the hue is 0.
            return GetSurface(side, chunk[x, y, z].data);
        }

        public override Surface GetSurface(int side, byte data)
        {
            Surface surface = surfaces[side];
            surface.Hue = data;
            return surface;
        }
    }
}
