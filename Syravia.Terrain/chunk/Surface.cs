using UnityEngine;

namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// Stuct representing the display technique for a single voxel face.
    /// </summary>
    public struct Surface
    {

        /// <summary>
        /// Negative textures mark faces that are not drawn, and Visible tests only this sign.
        /// </summary>
        public readonly short Texture;
        public readonly byte Material;
        public byte Hue;

        public const byte OPAQUEMAT      = 0;
        public const byte LIQUIDMAT      = 1;
        public const byte TRANSPARENTMAT = 2;
        public const byte SHAPEDMAT      = 3;

        /// <summary>
        /// Unknown uses -2, so it differs from OCLUDED and NONE in texture, yet all three are
        /// invisible.
        /// </summary>
        public static readonly Surface Unknown = new Surface(-2, 0);
        public static readonly Surface OCLUDED = new Surface(-1, 0);
        public static readonly Surface NONE = new Surface(-1, 0);

        public Surface(short texture, byte material, byte hue)
        {
            Texture = texture;
            Material = material;
            Hue = hue;
        }

        /// <summary>
        /// Hue defaults to 0, so Surface(t, m) compares equal to Surface(t, m, 0).
        /// </summary>
        public Surface(short texture, byte material)
        {
            Texture = texture;
            Material = material;
            Hue = 0;
        }
        #region "overriders"
        public override bool Equals(object obj)
        {
            if (!(obj is Surface)) return false;
            var mat = (Surface)obj;
            return Texture == mat.Texture && Material == mat.Material && Hue == mat.Hue;
        }

        public static bool operator ==(Surface x, Surface y)
        {
            return (x.Texture == y.Texture && x.Material == y.Material && x.Hue == y.Hue);
        }

        public static bool operator !=(Surface x, Surface y)
        {
            return !(x == y);
        }

        public override int GetHashCode()
        {
            // Combines the same three fields that equality compares. For example, texture 1,
            // material 2 and hue 3 give 342231 + 1891678 + 93 = 2234002.
            return Texture * 342231 + Material * 945839 + Hue * 31;
        }

        #endregion
        /// <summary>
        /// False for Unknown, OCLUDED and NONE, since their textures are negative.
        /// </summary>
        public bool Visible { get { return Texture >= 0; } }
    }
}
