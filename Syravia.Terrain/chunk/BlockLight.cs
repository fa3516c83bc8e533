using System;

namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// Light of one cell, or how much a block takes from light passing through it: red, green and
    /// blue lamp light and S for sunlight, each 0..15.
    /// </summary>
    [Serializable]
    public struct BlockLight
    {
        public const byte Max = 15;

        public static readonly BlockLight OPAQUE = new BlockLight(Max, Max, Max, Max);
        public static readonly BlockLight TRANSPARENT = new BlockLight(0, 0, 0, 0);
        public static readonly BlockLight DARK = new BlockLight(0, 0, 0, 0);

        public byte R;
        public byte G;
        public byte B;
        public byte S;

        public BlockLight(byte r, byte g, byte b, byte s)
        {
            R = r;
            G = g;
            B = b;
            S = s;
        }

        private static byte clamp(int v)
        {
            return (byte)(v < 0 ? 0 : v > Max ? Max : v);
        }

        /// <summary>
        /// Per channel, never below 0.
        /// </summary>
        public static BlockLight operator -(BlockLight a, BlockLight b)
        {
            return new BlockLight(clamp(a.R - b.R), clamp(a.G - b.G), clamp(a.B - b.B), clamp(a.S - b.S));
        }

        public static BlockLight operator -(BlockLight a, int b)
        {
            return new BlockLight(clamp(a.R - b), clamp(a.G - b), clamp(a.B - b), clamp(a.S - b));
        }

        /// <summary>
        /// Per channel, never above 15.
        /// </summary>
        public static BlockLight operator +(BlockLight a, int b)
        {
            return new BlockLight(clamp(a.R + b), clamp(a.G + b), clamp(a.B + b), clamp(a.S + b));
        }

        public static bool operator ==(BlockLight a, BlockLight b)
        {
            return a.R == b.R && a.G == b.G && a.B == b.B && a.S == b.S;
        }

        public static bool operator !=(BlockLight a, BlockLight b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The stronger of the two on each channel.
        /// </summary>
        public BlockLight max(BlockLight o)
        {
            return new BlockLight(Math.Max(R, o.R), Math.Max(G, o.G), Math.Max(B, o.B), Math.Max(S, o.S));
        }

        /// <summary>
        /// True while a neighbour would still get some light after the one level a step costs.
        /// </summary>
        public bool canSpread()
        {
            return R > 1 || G > 1 || B > 1 || S > 1;
        }

        public override bool Equals(object obj)
        {
            return obj is BlockLight && this == (BlockLight)obj;
        }

        public override int GetHashCode()
        {
            return R | G << 4 | B << 8 | S << 12;
        }
    }
}
