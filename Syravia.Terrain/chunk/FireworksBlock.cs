/*
 * Declares a fireworks block type that only passes fixed settings to BlockType, such as
 * transparent light, a wood dig sound and a model shape.
 */
using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.chunk
{
    public class FireworksBlock : BlockType
    {
        public FireworksBlock(string name)
            : base(name, false, false, true, false, false, true,
                BlockLight.TRANSPARENT, 0, -1, -1, -1, -1, -1,
                -1, -1, null, 2, 3.0f, 3.0f, 3.0f, 3.0f, DigSound.Wood, false, false, Shape.Model, true,
                26, 0f, 0f, false, false, false, false, false, false)
        {
        }
    }
}
