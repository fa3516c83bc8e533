using UnityEngine;

namespace Syravia.Terrain.renderer
{
    /// <summary>
    /// Colour encodings for vertex data.
    /// </summary>
    public static class RYBUtil
    {
        /// <summary>
        /// A 6-bit hue holds 2 bits each of red, green and blue (rrggbb). Each is widened to 4
        /// bits, 0, 5, 10 or 15, and packed as a 12-bit colour 0xRGB.
        /// </summary>
        public static readonly int[] RGBEnc2 = new int[64];

        static RYBUtil()
        {
            for (int hue = 0; hue < RGBEnc2.Length; hue++)
            {
                RGBEnc2[hue] = ((hue >> 4) & 3) * 5 << 8 | ((hue >> 2) & 3) * 5 << 4 | (hue & 3) * 5;
            }
        }

        /// <summary>
        /// A corner's light, 0..15 a channel, as a vertex colour 0..255 a channel, shaded by the
        /// face's normal: full on top, 0.8 on the x sides, 0.6 on the z sides, half below.
        /// </summary>
        public static Color32 Pack(Color32 light, int nx, int ny, int nz)
        {
            float shade = ny > 0 ? 1f : ny < 0 ? 0.5f : nx != 0 ? 0.8f : 0.6f;
            float scale = shade * 255f / 15f;
            return new Color32((byte)(light.r * scale), (byte)(light.g * scale), (byte)(light.b * scale), (byte)(light.a * scale));
        }
    }
}
