/*
 * Describes a sod cube whose colour hue is taken from each block's data byte. A face is hidden
 * when the neighbour culls others, or when it is another sod block and selfCull is set. With the
 * chunk at hand, a side face whose lower diagonal neighbour on that side is opaque is drawn with
 * the top-face surface instead. Burning turns the block into SpaceDirt.
 */
using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.chunk
{
    public class SpaceSodBlock : BlockType
    {
        public SpaceSodBlock(string name)
            : base(name, true, false, true, false, false, true,
                BlockLight.OPAQUE, 0, -1, 68, 66, 67, 67, 67, 67, new BlockLight(0, 0, 0, 0),
                1, 10f, 3f, 10f, 10f, DigSound.Grass, true, false, Shape.Cube, true,
                0, 0f, 0f, false, false, false, true, false, false)
        {
        }

        public override Surface GetSurface(BlockType topType, int side)
        {
            if (topType.cullOthers) { return Surface.NONE; }
            if (topType == this && selfCull) { return Surface.NONE; }
            return Surface.Unknown;
        }

        public override Surface GetSurface(Chunk chunk, int x, int y, int z, int side)
        {

            Surface surface = surfaces[side];
            surface.Hue = chunk[x, y, z].data;

            Block lowerBlock;
            switch (side)
            {
                // Example: for BACK_FACE at (5,10,5) the block checked is (5,9,4), one down and
                // one toward the back.
                case (int)Direction.BACK_FACE:
                    lowerBlock = chunk[x, y - 1, z - 1];
                    break;
                case (int)Direction.FRONT_FACE:
                    lowerBlock = chunk[x, y - 1, z + 1];
                    break;
                case (int)Direction.LEFT_FACE:
                    lowerBlock = chunk[x - 1, y - 1, z];
                    break;
                case (int)Direction.RIGHT_FACE:
                    lowerBlock = chunk[x + 1, y - 1, z];
                    break;
                // Top and bottom faces, and any other side value, keep their own surface with the
                // hue applied.
                default:
                    return surface;
            }

            // An opaque block below-beside means terrain continues there, so the side uses the top
            // surface instead.
            if (lowerBlock.Opacity == BlockLight.OPAQUE)
            {
                surface = surfaces[(int)Direction.TOP_FACE];
                surface.Hue = chunk[x, y, z].data;
                return surface;
            }
            else
            {
                return surface;
            }
        }

        /// <summary>
        /// The hue comes straight from the passed data with no neighbour lookup, so side faces keep
        /// their side surface here.
        /// </summary>
        public override Surface GetSurface(int side, byte data)
        {
            Surface surface = surfaces[side];
            surface.Hue = data;
            return surface;
        }

        /**
     * Called when the Dirt block was hit with fire.
     */
	protected override Block BurnOut(Block block)
	{
		// The result does not depend on the burnt block that is passed in.
		return new Block(BlockTypes.SpaceDirt);
	}
    }
}
