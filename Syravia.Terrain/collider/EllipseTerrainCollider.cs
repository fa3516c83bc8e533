using System;
using Syravia.Terrain.chunk;
using Syravia.MathLib;
using UnityEngine;
namespace Syravia.Terrain.collider
{
	public class EllipseTerrainCollider : TerrainCollider
	{
		private CollisionPacket collisionPacket; // Collision data storage class instance. Do not make static or multi consumer reentry will break!
		private float Skin = 0.01f;

		public EllipseTerrainCollider(Vector3 eRadius, IWorld world) : base(world)
		{
			collisionPacket = new CollisionPacket(eRadius);
		}


		/// <summary>
		/// Nothing is kept between moves, so there is nothing to reset.
		/// </summary>
		public override void Reset()
		{
		}

		private Vector3i MinVoxel(Vector3 pos1, Vector3 pos2)
		{
			var min = Vector3.Min(pos1, pos2);
			return new Vector3i(Mathf.FloorToInt(min.x - collisionPacket.eRadius.x), Mathf.FloorToInt(min.y - collisionPacket.eRadius.y), Mathf.FloorToInt(min.z - collisionPacket.eRadius.z));
		}

		private Vector3i MaxVoxel(Vector3 pos1, Vector3 pos2)
		{
			var max = Vector3.Max(pos1, pos2);
			return new Vector3i(Mathf.CeilToInt(max.x + collisionPacket.eRadius.x), Mathf.CeilToInt(max.y + collisionPacket.eRadius.y), Mathf.CeilToInt(max.z + collisionPacket.eRadius.z));
		}


		/// <summary>
		/// Returns the end position in world space: collideWithWorld works in ellipsoid space,
		/// where the body is a unit sphere, so its result is scaled back by eRadius.
		/// </summary>
		public override Vector3 ClipMove(Vector3 r3Origin, Vector3 r3Destination, out CollisionFlags collisionFlag)
		{
			collisionFlag = CollisionFlags.None;
			return Vector3.Scale(collideWithWorld(r3Origin, r3Destination, 0, ref collisionFlag), collisionPacket.eRadius);
		}

		private CollisionPacket.Collision FindClosestCollision(Vector3i r3min, Vector3i r3max, Vector3 orig, Vector3 dest)
		{
			CollisionPacket.Collision closestCollision = null;
			var smallestCollisionT = 1f;
			// The upper bounds are exclusive, so a block at the max index is not checked.
			for (var x = r3min.X; x < r3max.X; x++)
			{
				for (var y = r3min.Y; y < r3max.Y; y++)
				{
					for (var z = r3min.Z; z < r3max.Z; z++)
					{
						var currentBlock = world[x, y, z];
						if (!currentBlock.IsSolid)
							continue;
						var currentVoxel = new Vector3i(x, y, z);

						// smallestCollisionT is passed in so CheckVoxel can reject hits later than
						// the best one found so far.
						var collisionResult = collisionPacket.CheckVoxel(currentVoxel, orig, dest, smallestCollisionT);
						if (collisionResult != null)
						{
							if (closestCollision == null || collisionResult.t < smallestCollisionT)
							{
								closestCollision = collisionResult;
								smallestCollisionT = closestCollision.t;
								// A hit at t == 0 cannot be beaten, so the scan stops early.
								if (closestCollision.t == 0)
								{
									return closestCollision;
								}
							}
						}
					}
				}
			}

			return closestCollision;
		}

		private Vector3 collideWithWorld(Vector3 r3Orig, Vector3 r3Dest, int collisionRecursionDepth, ref CollisionFlags collisionFlags)
		{
			// do we need to worry?
			if (collisionRecursionDepth > 5)
			{
				return Vector3.Scale(r3Orig, collisionPacket.eRadiusInv);
			}

			// Ok, we need to worry:
			var e3Orig = Vector3.Scale(r3Orig, collisionPacket.eRadiusInv);
			var e3Dest = Vector3.Scale(r3Dest, collisionPacket.eRadiusInv);
			// The voxel bounds are taken from the world-space points, widened by eRadius and
			// rounded outward, so every block the swept body can touch lies inside the range.
			var minVoxel = MinVoxel(r3Orig, r3Dest);
			var maxVoxel = MaxVoxel(r3Orig, r3Dest);

			var collision = FindClosestCollision(minVoxel, maxVoxel, e3Orig, e3Dest);

			// If no collision we just move along the velocity  
			if (collision == null)
			{
				return e3Dest;
			}
			
			// *** Collision occured ***
			TerrainColliderHit terrainHitCollision;
			// e3Dest, the intended destination, is reported to listeners as the hit's position;
			// destinationPoint starts at the origin and is what gets moved.
			var destinationPoint = e3Orig;
			var eVelocity = e3Dest - e3Orig;
			var hitNormal = collision.sphereCenter - collision.intersectionPoint;
			hitNormal.Normalize();
			// Penetration beyond Skin (0.01, compared squared) is handled as an overlap: the side
			// is flagged, listeners are told, and the body does not move this pass.
			if (collision.overlap && collision.sqrPenetration > Skin*Skin)
			{
				if (hitNormal.y > 0.5)
				{
					collisionFlags |= CollisionFlags.Above;
				}
				else if (hitNormal.y < -0.5)
				{
					collisionFlags |= CollisionFlags.Below;
				}
				else
				{
					collisionFlags |= CollisionFlags.Sides;
				}
				// A normal taken in ellipsoid space must be scaled by eRadiusInv and renormalized
				// before it points the right way in world space.
				var realHitNormal = hitNormal;
				realHitNormal.Scale(collisionPacket.eRadiusInv);
				realHitNormal.Normalize();
				terrainHitCollision = new TerrainColliderHit(collision.voxel, world[collision.voxel.X, collision.voxel.Y, collision.voxel.Z], realHitNormal, Vector3.Scale(e3Dest, collisionPacket.eRadius), Vector3.Scale(eVelocity, collisionPacket.eRadius), Vector3.Scale(collision.intersectionPoint, collisionPacket.eRadius ), true);
				if (_OnCollide != null)
				{
					_OnCollide(terrainHitCollision);
				}
				return destinationPoint;
			}

			// Determine the distance we move this game loop (in ellisoid space)
			var distToMove = collision.t*(eVelocity.magnitude); 
			const float iSlidingPlaneDistance = (0.0001f);

			// Only update if we are not already very close
			// and if so we only move very close to intersection..not 
			// to the exact spot.
			if (distToMove >= iSlidingPlaneDistance)
			{
				// The body stops iSlidingPlaneDistance short of the contact, and the contact point
				// is pulled back by the same amount, so the next pass does not start touching the
				// surface.
				var moveDirection = Vector3.ClampMagnitude(eVelocity, distToMove - iSlidingPlaneDistance);
				destinationPoint += moveDirection;
				moveDirection = Vector3.ClampMagnitude(moveDirection, iSlidingPlaneDistance);
				collision.intersectionPoint = collision.intersectionPoint - moveDirection;
			}
			else if (Mathf.Approximately(distToMove, 0))
			{
				// With no travel possible, the body and the contact point are nudged 0.01 along
				// the normal to break free.
				destinationPoint += hitNormal * .01f;
				collision.intersectionPoint = collision.intersectionPoint + hitNormal * .01f;

			}
			else
			{
				collision.intersectionPoint = destinationPoint - hitNormal;
			}
			// This threshold is 0.3, looser than the 0.5 used for overlaps.
			if (hitNormal.y > 0.3)
			{
				collisionFlags |= CollisionFlags.Above;
			}
			else if (hitNormal.y < -.5)
			{
				collisionFlags |= CollisionFlags.Below;
			}
			else
			{
				collisionFlags |= CollisionFlags.Sides;
			}
			var fixedHitNormal = hitNormal;
			fixedHitNormal.Scale(collisionPacket.eRadiusInv);
			fixedHitNormal.Normalize();
			terrainHitCollision = new TerrainColliderHit(collision.voxel, world[collision.voxel.X, collision.voxel.Y, collision.voxel.Z], fixedHitNormal, Vector3.Scale(e3Dest, collisionPacket.eRadius), Vector3.Scale(eVelocity, collisionPacket.eRadius), Vector3.Scale(collision.intersectionPoint, collisionPacket.eRadius), false);
			if (_OnCollide != null)
			{
				_OnCollide(terrainHitCollision);
			}
			// Projecting the destination onto the plane through the contact point gives the
			// remaining slide movement.
			var distToSlidePlane = Vector3.Dot(hitNormal, e3Dest - collision.intersectionPoint);
			var slidePlaneOrigin = e3Dest - distToSlidePlane * hitNormal; // Determine sliding plane
			// after all that work, if we were never close to the collision point, 
			// or we didn't move at all, we can just return the original origin
			var diff = slidePlaneOrigin - collision.intersectionPoint;
			// A slide shorter than 1e-4 in ellipsoid space ends the move.
			if (diff.sqrMagnitude <= 9.999999e-09f)
			{
				return destinationPoint;
			}
			var destination = diff - eVelocity;
			if (Mathf.Approximately(destination.sqrMagnitude, 0) && destinationPoint == e3Orig)
			{
				return destinationPoint;
			}

			// Determine the destination of the new velocity vector
			var new_origin = Vector3.Scale(destinationPoint, collisionPacket.eRadius);
			var new_destination = Vector3.Scale(diff + destinationPoint, collisionPacket.eRadius);
			return collideWithWorld(new_origin, new_destination, collisionRecursionDepth + 1, ref collisionFlags);
		}
	}
}
