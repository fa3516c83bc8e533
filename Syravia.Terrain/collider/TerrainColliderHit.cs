using Syravia.MathLib;
using Syravia.Terrain.chunk;
using UnityEngine;

namespace Syravia.Terrain.collider
{
    public class TerrainColliderHit
    {
        public Vector3i voxel; // voxel hit
        public Block block; // block at voxel
        public Vector3i normal; // normal of voxel
        public Vector3 position; // where the body was headed when it hit
        public Vector3 velocity; // velocity while colliding with the voxel
        public Vector3 point; // point of collision
        /// <summary>
        /// True when the move started already inside the block, so normal and point may not
        /// describe a real contact.
        /// </summary>
        public bool overlap; // botch, indicates we are already inside the block

        public TerrainColliderHit(Vector3i voxel, Block block, Vector3i normal, Vector3 velocity, Vector3 point, bool overlap)
        {
            this.voxel = voxel;
            this.block = block;
            this.normal = normal;
            this.velocity = velocity;
            this.point = point;
            this.overlap = overlap;
        }

        /// <summary>
        /// The normal is rounded to the nearest whole vector.
        /// </summary>
        public TerrainColliderHit(Vector3i voxel, Block block, Vector3 normal, Vector3 position, Vector3 velocity, Vector3 point, bool overlap)
            : this(voxel, block, new Vector3i((int)System.Math.Round(normal.x), (int)System.Math.Round(normal.y), (int)System.Math.Round(normal.z)), velocity, point, overlap)
        {
            this.position = position;
        }

        /// <summary>
        /// Leaves every field at its default so a hit can be filled in afterwards.
        /// </summary>
        public TerrainColliderHit()
        {
        }

    }
}
