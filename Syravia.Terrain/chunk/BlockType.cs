using System.Collections.Generic;
using Syravia.MathLib;

namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// One kind of block, shared by every block of that kind; what differs from block to block is
    /// kept in Block.data. Only the properties that this code reads are kept.
    /// </summary>
    public class BlockType
    {
        public enum DigSound
        {
            None,
            Grass,
            Dirt,
            Sand,
            Snow,
            Stone,
            Wood,
            Glass,
            Ice,
            Iron,
            Liquid
        }

        public enum Shape
        {
            Cube,
            Cross,
            Model
        }

        /// <summary>
        /// Data bit of a burning block. The hue of a colored block uses the low six bits only.
        /// </summary>
        protected const byte FireFlag = 0x80;

        /// <summary>
        /// Written by BlockTypes from the position in its blocks array.
        /// </summary>
        public byte id;
        public readonly string name;
        public readonly bool solid;
        public readonly bool liquid;
        public readonly bool selfCull;
        public readonly BlockLight opacity;
        public readonly BlockLight light;
        public readonly Shape shape;
        public readonly bool visible;
        public readonly int model;
        public readonly float flamable;
        /// <summary>
        /// A full opaque cube: faces of other blocks against it are never seen.
        /// </summary>
        public readonly bool cullOthers;
        /// <summary>
        /// Empty space, air or sunlit sky, that falling blocks and liquids move into.
        /// </summary>
        public readonly bool air;
        /// <summary>
        /// Indexed by Direction: top, bottom, left (-x), right (+x), back (-z), front (+z).
        /// </summary>
        public readonly Surface[] surfaces = new Surface[6];

        /// <summary>
        /// A side texture of -1 takes the single texture. A null opacity blocks all light; a null
        /// light emits none.
        /// </summary>
        public BlockType(string name, bool solid, bool liquid, bool diggable, bool scoopable, bool spawner, bool selfCull,
            BlockLight? opacity, byte material, short texture, short topTexture, short bottomTexture, short leftTexture,
            short rightTexture, short frontTexture, short backTexture, BlockLight? light, int physicalMaterial,
            float strength, float shovelstrength, float axestrength, float hammerstrength, DigSound digSound,
            bool connectToFence, bool interactive, Shape shape, bool visible, int model, float flamable, float burnEnergy,
            bool b30, bool b31, bool b32, bool cullOthers, bool air, bool b35)
        {
            this.name = name;
            this.solid = solid;
            this.liquid = liquid;
            this.selfCull = selfCull;
            this.opacity = opacity ?? BlockLight.OPAQUE;
            this.light = light ?? BlockLight.DARK;
            this.shape = shape;
            this.visible = visible;
            this.model = model;
            this.flamable = flamable;
            this.cullOthers = cullOthers;
            this.air = air;
            short[] sides = { topTexture, bottomTexture, leftTexture, rightTexture, backTexture, frontTexture };
            for (int i = 0; i < sides.Length; i++)
            {
                surfaces[i] = new Surface(sides[i] == -1 ? texture : sides[i], material);
            }
        }

        /// <summary>
        /// Six textures and no single one; a cube that culls others unless told otherwise.
        /// </summary>
        public BlockType(string name, bool solid, bool liquid, bool diggable, bool scoopable, bool spawner, bool selfCull,
            BlockLight? opacity, byte material, short topTexture, short bottomTexture, short leftTexture,
            short rightTexture, short frontTexture, short backTexture, BlockLight? light, int physicalMaterial,
            float strength, float shovelstrength, float axestrength, float hammerstrength, DigSound digSound,
            bool connectToFence, bool interactive, Shape shape = Shape.Cube, bool visible = true, int model = 0,
            float flamable = 0f, float burnEnergy = 0f, bool cullOthers = true)
            : this(name, solid, liquid, diggable, scoopable, spawner, selfCull, opacity, material, -1, topTexture,
                bottomTexture, leftTexture, rightTexture, frontTexture, backTexture, light, physicalMaterial, strength,
                shovelstrength, axestrength, hammerstrength, digSound, connectToFence, interactive, shape, visible, model,
                flamable, burnEnergy, false, false, false, cullOthers, false, false)
        {
        }

        /// <summary>
        /// The face toward a neighbour of the given kind: NONE where the neighbour hides it, Unknown
        /// where the chunk-aware form must decide.
        /// </summary>
        public virtual Surface GetSurface(BlockType neighbour, int side)
        {
            if (neighbour.cullOthers || (neighbour == this && selfCull))
            {
                return Surface.NONE;
            }
            return surfaces[side];
        }

        public virtual Surface GetSurface(Chunk chunk, int x, int y, int z, int side)
        {
            return surfaces[side];
        }

        public virtual Surface GetSurface(int side, byte data)
        {
            return surfaces[side];
        }

        /// <summary>
        /// Seconds until a block of this kind with this data ticks again; 0 means it never ticks.
        /// </summary>
        public virtual float tickSchedule(byte data)
        {
            return 0f;
        }

        /// <summary>
        /// Writes what this block does to the world into changes. A burning block sets fire to
        /// its six neighbours and burns out.
        /// </summary>
        public virtual void Tick(IWorld world, int x, int y, int z, Dictionary<Vector3i, Block> changes)
        {
            Block block = world[x, y, z];
            if (!IsOnFire(block.data))
            {
                return;
            }
            Vector3i at = new Vector3i(x, y, z);
            foreach (Vector3i normal in BlockFace.normal)
            {
                Vector3i pos = at + normal;
                Block neighbour = world[pos];
                Block touched = neighbour.type.TouchByFire(neighbour, 1f);
                if (touched.id != neighbour.id || touched.data != neighbour.data)
                {
                    changes[pos] = touched;
                }
            }
            changes[at] = BurnOut(block);
        }

        public virtual bool IsOnFire(byte data)
        {
            return (data & FireFlag) != 0;
        }

        /// <summary>
        /// The block starts burning, whatever it is made of.
        /// </summary>
        public virtual Block SetBlockFire(Block block)
        {
            block.data |= FireFlag;
            return block;
        }

        /// <summary>
        /// Fire spreads to this block: only a flamable one catches. adjust scales how flamable it
        /// is, and 0 keeps it from burning.
        /// </summary>
        protected virtual Block TouchByFire(Block block, float adjust)
        {
            return flamable * adjust > 0f ? SetBlockFire(block) : block;
        }

        /// <summary>
        /// What is left when the fire is over.
        /// </summary>
        protected virtual Block BurnOut(Block block)
        {
            return new Block(BlockTypes.None);
        }
    }
}
