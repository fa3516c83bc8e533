/*
 * Provides the abstract base for colliders working against an IWorld. Subclasses implement Reset
 * and ClipMove, which takes a start and a destination, returns a Vector3 and reports
 * CollisionFlags.
 */
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using UnityEngine;
using CollisionFlags = UnityEngine.CollisionFlags;

namespace Syravia.Terrain.collider
{
    public abstract class TerrainCollider
    {
        protected IWorld world;
        public bool debug = false;

        public TerrainCollider(IWorld world)
        {
            this.world = world;
        }

        public delegate void OnCollideHandler(TerrainColliderHit hit);

        /// <summary>
        /// The event forwards to this protected delegate so that subclasses can raise collisions by
        /// invoking it, which an event does not allow outside its declaring class.
        /// </summary>
        protected OnCollideHandler _OnCollide;

        public event OnCollideHandler OnCollide
        {
            add { _OnCollide += value; }
            remove { _OnCollide -= value; }
        }

        public abstract void Reset();

        public abstract Vector3 ClipMove(Vector3 orig, Vector3 dest, out CollisionFlags collisionFlag);
    }
}
