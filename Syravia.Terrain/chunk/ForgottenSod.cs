
/*
 * Chooses the surface shown on each face of a grass-like block from its neighbours. The type-only
 * overload hides faces against culling or same-type neighbours and returns Surface.Unknown for the
 * four side faces. The chunk overload can resolve those by looking at the block one below and one
 * step out on that side. When that block is opaque, the side reuses the top face's surface;
 * otherwise it keeps its own side surface.
 */
namespace Syravia.Terrain.chunk
{
    // Describes a grass-like block.
    public class ForgottenSod : BlockType
    {
        public ForgottenSod(string name) : 
            base(name, true, false, true, false, false, true, BlockLight.OPAQUE, 0, 0, 8, 1, 1, 1, 1, new BlockLight(0, 0, 0, 0), 1, 10f, 3f, 10f, 10f, BlockType.DigSound.Grass, true, false) { }

        override public Surface GetSurface(BlockType topType, int side)
        {
            // Fully closing neighbours don't give a surface.
            if (topType.cullOthers)
            {
                return Surface.NONE;
            }
            // Adjacent blocks of same type just give faces nobody sees.
            if (topType == this)
            {
                return Surface.NONE;
            }
            // Side faces depend on the surrounding blocks.
            if (side == (int)Direction.BACK_FACE || side == (int)Direction.FRONT_FACE || side == (int)Direction.LEFT_FACE || side == (int)Direction.RIGHT_FACE)
            {
                return Surface.Unknown;
            }
            return this.surfaces[side];
        }

        override public Surface GetSurface(Chunk chunk, int x, int y, int z, int side)
        {
            Block neighbor;
            switch (side)
            {
                case (int)Direction.BACK_FACE:
                    // Diagonal lookup, for example BACK_FACE at (4, 10, 4) reads (4, 9, 3).
                    neighbor = chunk[x, y - 1, z - 1];
                    break;
                case (int)Direction.FRONT_FACE:
                    neighbor = chunk[x, y - 1, z + 1];
                    break;
                case (int)Direction.LEFT_FACE:
                    neighbor = chunk[x - 1, y - 1, z];
                    break;
                case (int)Direction.RIGHT_FACE:
                    neighbor = chunk[x + 1, y - 1, z];
                    break;
                default:
                    // Top and bottom faces need no neighbour check.
                    return this.surfaces[side];
            }

            if (neighbor.Opacity == BlockLight.OPAQUE)
            {
                return this.surfaces[(int)Direction.TOP_FACE];
            }
            else
            {
                return this.surfaces[side];
            }
        }
    }
}
