/*
 * Fills, once when the type is first used, a shared table that maps six lowercase face names to
 * CuboidFace values, each made from four integers from 0 to 7 and a unit direction vector, so
 * other code can fetch a face by name.
 */
using System.Collections.Generic;
using Syravia.MathLib;
using Syravia.Terrain.surface;
using UnityEngine;

namespace Syravia.Terrain.collider
{
    /// <summary>
    /// The terrain collider that uses AABB structure.
    /// </summary>
    public partial class AABBTerrainCollider : TerrainCollider
    {
        /// <summary>
        /// Readonly only stops the field being reassigned; the dictionary itself can still be
        /// changed, and its default comparer is case-sensitive, so "Top" is not found.
        /// </summary>
        public static readonly Dictionary<string, CuboidFace> CUBOID_FACES;

        /// <summary>
        /// Static ctor.
        /// </summary>
        static AABBTerrainCollider()
        {
            // Holds one entry per axis direction, both ways along each axis.
            CUBOID_FACES = new Dictionary<string, CuboidFace>
            {
                {"bottom", new CuboidFace(0, 1, 2, 3, Vector3.down)},
                {"top", new CuboidFace(7, 6, 5, 4, Vector3.up)},
                {"front", new CuboidFace(6, 7, 3, 2, Vector3.forward)},
                {"back", new CuboidFace(5, 1, 0, 4, Vector3.back)},
                {"left", new CuboidFace(4, 0, 3, 7, Vector3.left)},
                {"right", new CuboidFace(1, 5, 6, 2, Vector3.right)}
            };
        }
    }
}
