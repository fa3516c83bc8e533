using System;

namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// One cell of the world: its kind by id, a data byte whose meaning the kind sets, and its
    /// light. A default Block has id 0, Unknown, which the generators read as "nothing here".
    /// </summary>
    [Serializable]
    public struct Block
    {
        public byte id;
        public byte data;
        public BlockLight light;

        /// <summary>
        /// Starts with the kind's own light.
        /// </summary>
        public Block(BlockType type) : this(type, (byte)0)
        {
        }

        public Block(BlockType type, byte data)
        {
            id = type.id;
            this.data = data;
            light = type.light;
        }

        /// <summary>
        /// The creature that lives in this block is kept as its data byte.
        /// </summary>
        public Block(BlockType type, MOBTypes mob) : this(type, (byte)mob)
        {
        }

        public BlockType type
        {
            get { return BlockTypes.GetBlockType(id); }
        }

        public BlockLight Opacity
        {
            get { return type.opacity; }
        }

        public bool IsSolid
        {
            get { return type.solid; }
        }
    }
}
