/*
 * Clips a box's movement for one step against solid voxels of the world and reports hits through
 * _OnCollide. ClipMove splits the position into an integer shift and a local offset. It runs
 * OverlapPush when the box may sit inside solids and turns that push into movement with
 * adjustPush, then lets checkLastHit trim the delta against the voxel hit before. Only when the
 * moved box reaches a new voxel range does ClipMovements step across voxel boundaries, asking
 * hasSolid about each slab entered. Between calls the collider keeps the last voxel range, the
 * last hit voxel and face, and an overlap flag raised by Reset.
 */
using UnityEngine;
using Syravia.MathLib;
using System;
using Syravia.Terrain.chunk;

namespace Syravia.Terrain.collider
{
    public partial class AABBTerrainCollider : TerrainCollider
    {

        public AABB aabb;
        /// <summary>
        /// Floor of the position passed to the current ClipMove; work is done relative to it, and
        /// every world read adds it back.
        /// </summary>
        private Vector3i shift;

        /// <summary>
        /// World voxel of the last solid found by hasSolid; checkLastHit re-tests it until the box
        /// no longer covers it or it stops being solid.
        /// </summary>
        Vector3i lastHit = new Vector3i(0, 0, 0);
        /// <summary>
        /// One hit record reused for every _OnCollide call, so its fields are overwritten by the
        /// next collision.
        /// </summary>
        TerrainColliderHit hit = new TerrainColliderHit();

        public AABBTerrainCollider(AABB aabb,IWorld world):base(world)
        {
            this.aabb = aabb;
        }
        
        /// <summary>
        /// The 0.01 margin pulls a corner lying exactly on a boundary into the lower voxel, e.g. a
        /// min corner at x 3.0 gives floor(2.99) = 2.
        /// </summary>
        private Vector3i MinVoxel(Vector3 pos1, Vector3 pos2)
        {
            
            Vector3 min = Vector3.Min(pos1, pos2) + aabb.min;
            return new Vector3i(Mathf.FloorToInt(min.x - 0.01f), Mathf.FloorToInt(min.y - 0.01f), Mathf.FloorToInt(min.z - 0.01f));
        }

        /// <summary>
        /// Same margin upward: a max corner at x 5.0 gives ceil(5.01) = 6.
        /// </summary>
        private Vector3i MaxVoxel(Vector3 pos1, Vector3 pos2)
        {
            Vector3 max = Vector3.Max(pos1, pos2) + aabb.max;
            return new Vector3i(Mathf.CeilToInt(max.x + 0.01f), Mathf.CeilToInt(max.y + 0.01f), Mathf.CeilToInt(max.z + 0.01f));
        }

        /// <summary>
        /// When true, the next ClipMove runs OverlapPush even if the box's voxel range is
        /// unchanged; it stays true while overlaps keep being found.
        /// </summary>
        bool overlapped;

        public override void Reset()
        {
            overlapped = true;
        }

        /// <summary>
        /// Per-second rates that adjustPush scales by Time.deltaTime.
        /// </summary>
        private const float PushSpeed = 0.5f;
        private const float MinPush = 1f;

        /// <summary>
        /// Turns one axis of the overlap push into this frame's movement on that axis. A negative
        /// push forces negative movement of |delta| plus PushSpeed times the frame time, e.g. delta
        /// 0.2 at deltaTime 0.02 gives -0.21. A positive push passes |delta| through Mathf.Clamp
        /// with MinPush and PushSpeed scaled by the frame time, so the result is never negative. A
        /// zero push leaves delta unchanged.
        /// </summary>
        private float adjustPush(float push,float delta)
        {
            if(push < 0)
            {
                return ((delta >= 0) ? (-delta ) : (delta))-PushSpeed *Time.deltaTime;
            }
            else if (push > 0)
            {
                float maxPush = PushSpeed * Time.deltaTime;
                float minPush = MinPush * Time.deltaTime;
                delta = (delta <= 0) ? (-delta ) : (delta);
                return Mathf.Clamp(delta,minPush, maxPush);
                
            }
            return delta;
        }

        /// <summary>
        /// World voxel range of the box after the last ClipMove; a caller that applied the returned
        /// delta normally gets the same range on the next call and skips the overlap test.
        /// </summary>
        Vector3i minCoord;
        Vector3i maxCoord;

        /// <summary>
        /// Set by hasSolid when the traversal stops on a voxel and cleared by checkLastHit;
        /// lastHitFace is the BlockFace index of the side that was hit.
        /// </summary>
        bool hasLastHit =  false;
        int lastHitFace = 0;

        /// <summary>
        /// Returns the movement to apply instead of delta and sets collisionFlag to the sides
        /// touched; the stored voxel range assumes the box then moves by exactly that amount.
        /// </summary>
        public override Vector3 ClipMove(Vector3 orig, Vector3 delta,out CollisionFlags collisionFlag)
        {
          collisionFlag = 0;
            shift = new Vector3i(Mathf.FloorToInt(orig.x), Mathf.FloorToInt(orig.y), Mathf.FloorToInt(orig.z));

            // E.g. orig (12.3, -0.4, 5.0) gives shift (12, -1, 5) and origv about (0.3, 0.6, 0.0).
            Vector3 origv = orig - new Vector3(shift.X, shift.Y, shift.Z);
            Vector3i curMin = Vector3i.Floor(origv + aabb.min) + shift;
            Vector3i curMax = Vector3i.Floor(origv + aabb.max) + shift;
            if (overlapped || curMin != minCoord || curMax != maxCoord)
            {
                Vector3 push = OverlapPush(origv,ref collisionFlag);
                if(collisionFlag != 0)
                {
                    if (debug)
                        Debug.Log(string.Format("Overlapped with something, push is {0}", push.ToString("F5")));
                    delta.x = adjustPush(push.x, delta.x);
                    delta.y = adjustPush(push.y, delta.y);
                    delta.z = adjustPush(push.z, delta.z);
                    // Keeps the overlap test running on later calls until the box is clear.
                    overlapped = true;
                }
                else
                {
                    overlapped = false;

                }
            }
            
            // Keeps a box resting against a voxel clipped even while its voxel range stays the
            // same.
            if (hasLastHit)
            {
                
                delta = checkLastHit(origv, delta,ref collisionFlag);
            }
            minCoord = curMin;
            maxCoord = curMax;


            Vector3i nextMin = Vector3i.Floor(origv + delta + aabb.min) + shift;
            Vector3i nextMax = Vector3i.Floor(origv + delta + aabb.max) + shift;

            // No new voxel is entered, so the traversal is skipped and the possibly trimmed delta
            // is returned.
            if (nextMin == minCoord && nextMax == maxCoord)
            {
                return (delta );
            }

            

            delta = ClipMovements(origv,delta,ref collisionFlag);

            // Range the box will occupy after the clipped move, for the next call's comparison.
            minCoord = Vector3i.Floor(origv + delta + aabb.min) + shift;
            maxCoord = Vector3i.Floor(origv + delta + aabb.max) + shift;
            
            return (delta);
        }

        /// <summary>
        /// Offset of a position from a voxel's centre, e.g. voxel (2, 0, 0) and position (3, 0.5,
        /// 0.5) give (0.5, 0, 0).
        /// </summary>
        protected virtual Vector3 PushBack(Vector3 orig,Vector3i voxel)
        {
            Vector3 voxelVec = new Vector3(voxel.X + 0.5f,voxel.Y+0.5f,voxel.Z+0.5f);
            return orig - voxelVec;
        }

        /// <summary>
        /// If the last hit voxel is still solid and falls inside the voxel range of the box after
        /// delta, the delta component along the stored face is cut so the box stops 0.0001 short of
        /// that voxel, the matching flag is set and _OnCollide fires again; otherwise the record is
        /// dropped and delta comes back unchanged.
        /// </summary>
        private Vector3 checkLastHit(Vector3 orig,Vector3 delta,ref CollisionFlags collisionFlags)
        {
            // lastHit is in world voxels; subtracting shift brings it into orig's local frame.
            Vector3i origShifted = lastHit-shift;
            Vector3 nextMin = orig + delta + aabb.min;
            Vector3 nextMax = orig + delta + aabb.max;
            Vector3i vmin = Vector3i.Floor(nextMin);
            Vector3i vmax = Vector3i.Floor(nextMax);
            Block block = world[lastHit.X, lastHit.Y, lastHit.Z];
            if(vmin.X <= origShifted.X && origShifted.X <= vmax.X &&
                vmin.Y <= origShifted.Y && origShifted.Y <= vmax.Y && 
                vmin.Z <= origShifted.Z && origShifted.Z <= vmax.Z && block.IsSolid)
            {
                float nX = delta.x, nY  = delta.y, nZ = delta.z;
                hit.normal = BlockFace.normal[lastHitFace];
                hit.velocity = delta;
                hit.overlap = false;
                hit.block = block;
                // ymin, met while moving down, sets CollidedBelow and ymax sets CollidedAbove; the
                // x and z faces set CollidedSides.
                switch(lastHitFace)
                {
                case BlockFace.xmax:
                    // E.g. nextMax.x 4.3 against local voxel x 4 takes 0.3001 off nX, leaving the
                    // box's max at 3.9999.
                    nX = nX - (nextMax.x - origShifted.X) - 0.0001f;
                    collisionFlags |= CollisionFlags.CollidedSides;
                    break;
                case BlockFace.xmin:
                    nX = nX + ((origShifted.X + 1) - (nextMin.x)) + 0.0001f;
                    collisionFlags |= CollisionFlags.CollidedSides;
                    break;
                case BlockFace.zmin:
                    nZ = nZ + (origShifted.Z + 1 - nextMin.z) + 0.0001f;
                    collisionFlags |= CollisionFlags.CollidedSides;
                    break;
                case BlockFace.zmax:
                    nZ = nZ - (nextMax.z - origShifted.Z) - 0.0001f;
                    collisionFlags |= CollisionFlags.CollidedSides;
                    break;
                case BlockFace.ymin:
                    nY =  nY +  ((origShifted.Y+1) - (nextMin.y)) + 0.0001f;
                    collisionFlags |= CollisionFlags.CollidedBelow;
                    break;
                case BlockFace.ymax:
                    nY = nY - (nextMax.y - origShifted.Y) - 0.0001f;
                    collisionFlags |= CollisionFlags.CollidedAbove;
                    break;
                }
                if (_OnCollide != null)
                {
                    hit.voxel = lastHit;
                    _OnCollide(hit);
                }
                return new Vector3(nX, nY, nZ);
            }
            hasLastHit = false;
            return delta;
        }








        /// <summary>
        /// Scans the inclusive local voxel range in x, y, z order and stops at the first solid,
        /// which becomes lastHit with the given face and is reported to _OnCollide, when set, in
        /// world coordinates. A range with a minimum above its maximum scans nothing and returns
        /// false.
        /// </summary>
        bool hasSolid(int xmin,int ymin,int zmin,int xmax,int ymax,int zmax,int face,Vector3 vel)
        {
            xmin = xmin + shift.X;
            ymin = ymin + shift.Y;
            zmin = zmin + shift.Z;

            xmax = xmax + shift.X;
            ymax = ymax + shift.Y;
            zmax = zmax + shift.Z;

            hit.normal = BlockFace.normal[face];
            hit.velocity = vel;
            hit.overlap = false;

            for (int x = xmin; x <= xmax; x++)
                for (int y = ymin; y <= ymax; y++)
                    for (int z = zmin; z <= zmax; z++)
                    {
                        if (world[x, y, z].IsSolid)
                        {
                            lastHit = new Vector3i(x, y, z);
                            hasLastHit = true;
                            lastHitFace = face;
                            if (_OnCollide != null)
                            {
                                hit.voxel = lastHit;
                                hit.block = world[x, y, z];
                                _OnCollide(hit);
                            }
                            return true;
                        }
                    }

            return false;
        }

        /// <summary>
        /// Sweeps the box along delta as a voxel-boundary traversal in t, the fraction of delta
        /// travelled. x, y, z and maxX, maxY, maxZ are the box's lowest and highest voxel indices.
        /// Each pass takes the axis whose leading face reaches its next boundary first and tests
        /// the slab just beyond that face over the box's span on the other two axes. A solid cuts
        /// that axis of delta to stop just short; otherwise the box grows by one voxel on that
        /// axis.
        /// </summary>
        private Vector3 ClipMovements(Vector3 orig,Vector3 delta,ref CollisionFlags collisionFlags)
        {
            float boxMinX = orig.x + aabb.min.x;
            float boxMinY = orig.y + aabb.min.y;
            float boxMinZ = orig.z + aabb.min.z;

            float boxMaxX = orig.x +  aabb.max.x;
            float boxMaxY = orig.y +  aabb.max.y;
            float boxMaxZ = orig.z +  aabb.max.z;

            int stepX = Math.Sign(delta.x);
            int stepY = Math.Sign(delta.y);
            int stepZ = Math.Sign(delta.z);

            int x = Mathf.FloorToInt(boxMinX);
            int y = Mathf.FloorToInt(boxMinY);
            int z = Mathf.FloorToInt(boxMinZ);




            int maxX = Mathf.FloorToInt(boxMaxX);
            int maxY = Mathf.FloorToInt(boxMaxY);
            int maxZ = Mathf.FloorToInt(boxMaxZ);

            if (debug)
            {
                Debug.Log(string.Format("({0:F5}, {1:F5}, {2:F5}) - ({3:F5}, {4:F5}, {5:F5}) delta ({6:F2}, {7:F2}, {8:F2})", boxMinX, boxMinY, boxMinZ, boxMaxX, boxMaxY, boxMaxZ, delta.x, delta.y, delta.z));
                Debug.Log(string.Format("step ({0}, {1}, {2})", stepX, stepY, stepZ));
            }

            // Boundary each leading face crosses next: the top of the highest voxel when moving up
            // an axis, the bottom of the lowest voxel when moving down it.
            int eX = (stepX >= 0) ? (1 + maxX) : x;
            int eY = (stepY >= 0) ? (1 + maxY) : y;
            int eZ = (stepZ >= 0) ? (1 + maxZ) : z;



            float txMax = 1.0f;
            float tyMax = 1.0f;
            float tzMax = 1.0f;

            // E.g. boxMaxX 3.6 with delta.x 0.8 gives (4 - 3.6) / 0.8 = 0.5; boxMinX 3.4 with
            // delta.x -0.8 gives (3 - 3.4) / -0.8 = 0.5. An axis with near-zero movement keeps t =
            // 1 and never steps.
            if (!Mathf.Approximately(delta.x, 0f))
                txMax = (eX - ((stepX >= 0) ? boxMaxX : boxMinX)) / delta.x;
            if (!Mathf.Approximately(delta.y, 0f))
                tyMax = (eY - ((stepY >= 0) ? boxMaxY : boxMinY)) / delta.y;
            if (!Mathf.Approximately(delta.z, 0f))
                tzMax = (eZ - ((stepZ >= 0) ? boxMaxZ : boxMinZ)) / delta.z;


            // t needed per further voxel, 1 / |delta|, e.g. 1.25 for a movement of 0.8.
            float txDelta = 10000.0f;
            float tyDelta = 10000.0f;
            float tzDelta = 10000.0f;
            if (!Mathf.Approximately(delta.x, 0f))
                txDelta = stepX / delta.x;
            if (!Mathf.Approximately(delta.y, 0f))
                tyDelta = stepY / delta.y;
            if (!Mathf.Approximately(delta.z, 0f))
                tzDelta = stepZ / delta.z;



            if (debug)
            {
                Debug.Log(string.Format("tmax ({0:F2}, {1:F2}, {2:F2})", txMax, tyMax, tzMax));
            }
            // Ends when every axis has reached t = 1, either by travelling its full delta or by
            // being set to 1 after a hit.
            while (txMax < 1.0f || tyMax < 1.0f || tzMax < 1.0f)
            {
                if (debug)
                {
                    Debug.Log(string.Format("tmax ({0:F2}, {1:F2}, {2:F2})", txMax, tyMax, tzMax));
                }

                // x wins only when strictly smallest and y only when strictly below z, so ties go
                // to y over x and to z over either.
                if (txMax < tyMax && txMax < tzMax)
                {
                    // At the crossing time only the trailing index on each other axis is moved to
                    // the box's position; the leading index there already covers voxels reached
                    // earlier.
                    float newY = orig.y + txMax * delta.y;
                    float newZ = orig.z + txMax * delta.z;

                    if (stepY >= 0)
                        y = Mathf.FloorToInt(newY + aabb.min.y);
                    else
                        maxY = Mathf.FloorToInt(newY + aabb.max.y);

                    if (stepZ >= 0)
                        z = Mathf.FloorToInt(newZ + aabb.min.z);
                    else
                        maxZ = Mathf.FloorToInt(newZ + aabb.max.z);
                    if(stepX >= 0)
                    {
                        if (hasSolid(maxX + 1, y, z, maxX + 1, maxY, maxZ, BlockFace.xmax,delta))
                        {
                            // Travel only up to the boundary, 0.0001 short, and end x by setting
                            // its t to 1.
                            delta.x = delta.x * txMax - 0.0001f;
                            collisionFlags |= CollisionFlags.CollidedSides;
                            txMax = 1.0f;
                        }
                        else
                        {
                            // The box now covers the next column; its trailing index follows its
                            // position at the crossing.
                            maxX = maxX + 1;
                            x = Mathf.FloorToInt(orig.x + txMax * delta.x + aabb.min.x);
                            txMax = txMax + txDelta;
                        }
                    }
                    else
                    {
                        if (hasSolid(x - 1, y, z, x - 1, maxY, maxZ,BlockFace.xmin, delta))
                        {
                            // delta.x is negative here, so adding 0.0001 stops short on the low
                            // side.
                            delta.x = delta.x * txMax + 0.0001f;                            
                            collisionFlags |= CollisionFlags.CollidedSides;
                            txMax = 1.0f;

                        }
                        else
                        {
                            x = x - 1;
                            maxX = Mathf.FloorToInt(orig.x + txMax * delta.x + aabb.max.x);
                            txMax = txMax + txDelta;
                        }
                    }
                }
                else 
                    if(tyMax < tzMax)
                    {
                        // Same scheme on y, with the other two axes updated at tyMax.
                        float newX = orig.x + tyMax * delta.x;
                        float newZ = orig.z + tyMax * delta.z;
                        if (stepX >= 0)
                            x = Mathf.FloorToInt(newX + aabb.min.x);
                        else
                            maxX = Mathf.FloorToInt(newX + aabb.max.x);

                        if (stepZ >= 0)
                            z = Mathf.FloorToInt(newZ + aabb.min.z);
                        else
                            maxZ = Mathf.FloorToInt(newZ + aabb.max.z);
                        if(stepY >= 0)
                        {
                            if (hasSolid(x, maxY + 1, z, maxX, maxY + 1, maxZ,BlockFace.ymax, delta))
                            {
                                delta.y = delta.y * tyMax - 0.0001f;
                                collisionFlags |= CollisionFlags.CollidedAbove;
                                tyMax = 1.0f;

                            }
                            else
                            {
                                maxY = maxY + 1;
                                y = Mathf.FloorToInt(orig.y + tyMax * delta.y + aabb.min.y);
                                tyMax = tyMax + tyDelta;
                            }
                        }
                        else
                        {
                            if (hasSolid(x, y - 1, z, maxX, y - 1, maxZ,BlockFace.ymin, delta))
                            {
                                delta.y = delta.y * tyMax + 0.0001f;
                                collisionFlags |= CollisionFlags.CollidedBelow;
                                tyMax = 1.0f;

                            }
                            else
                            {
                                y = y - 1;
                                maxY = Mathf.FloorToInt(orig.y + tyMax * delta.y + aabb.max.y);
                                tyMax = tyMax + tyDelta;
                            }
                        }
                    }
                    else
                    {
                        float newX = orig.x + tzMax * delta.x;
                        float newY = orig.y + tzMax * delta.y;
                        if (stepX >= 0)
                            x = Mathf.FloorToInt(newX + aabb.min.x);
                        else
                            maxX = Mathf.FloorToInt(newX + aabb.max.x);

                        if (stepY >= 0)
                            y = Mathf.FloorToInt(newY + aabb.min.y);
                        else
                            maxY = Mathf.FloorToInt(newY + aabb.max.y);
                        if (stepZ >= 0)
                        {
                            if (hasSolid(x, y, maxZ + 1, maxX, maxY, maxZ + 1,BlockFace.zmax, delta))
                            {
                                delta.z = delta.z * tzMax - 0.0001f;
                                collisionFlags |= CollisionFlags.CollidedSides;
                                tzMax = 1.0f;

                            }
                            else
                            {
                                maxZ = maxZ + 1;
                                z = Mathf.FloorToInt(orig.z + tzMax * delta.z + aabb.min.z);
                                tzMax = tzMax + tzDelta;
                            }
                        }
                        else
                        {
                            if (hasSolid(x, y, z - 1, maxX, maxY, z - 1,BlockFace.zmin, delta))
                            {
                                delta.z = delta.z * tzMax + (0.0001f);
                                collisionFlags |= CollisionFlags.CollidedSides;
                                tzMax = 1.0f;

                            }
                            else
                            {
                                z = z - 1;
                                maxZ = Mathf.FloorToInt(orig.z + tzMax * delta.z + aabb.max.z);
                                tzMax = tzMax + tzDelta;
                            }
                        }

                    }
            }

            return delta;
        }










        /// <summary>
        /// overlaps around
        /// </summary>
        private Vector3 OverlapPush(Vector3 orig,ref CollisionFlags collisionFlags)
        {
            // Sums the pushes that move the box out of each solid voxel it overlaps, reading world
            // at voxel + shift. For each voxel it picks the shorter way out on each axis and
            // applies only the axis with the least push, favouring y, then x, then z on ties. orig
            // moves with each applied push, so later voxels are tested against the moved box and
            // may need none.
            int minX = Mathf.FloorToInt(orig.x + aabb.min.x);
            int minY = Mathf.FloorToInt(orig.y + aabb.min.y);
            int minZ = Mathf.FloorToInt(orig.z + aabb.min.z);

            int maxX = Mathf.FloorToInt(orig.x + aabb.max.x);
            int maxY = Mathf.FloorToInt(orig.y + aabb.max.y);
            int maxZ = Mathf.FloorToInt(orig.z + aabb.max.z);

            Vector3 push = Vector3.zero;
            for(int x = minX;x <= maxX;x++)
                for(int y = minY;y <= maxY;y++)
                    for(int z = minZ; z <= maxZ;z++)
                    {
                        if(world[x + shift.X, y + shift.Y, z + shift.Z].IsSolid)
                        {
                            if (debug)
                                Debug.Log(string.Format("Found solid at {0},{1},{2}", x, y, z));

                            // For each solid voxel, px is the push needed along positive x to
                            // clear it, and pmaxX the push needed along negative x; the smaller
                            // of the two is used.
                            float px = ((x + 1) - (orig.x+ aabb.min.x));
                            float pmaxX = (x - (orig.x + aabb.max.x));

                            float py = (y + 1) - (orig.y + aabb.min.y);
                            float pmaxY = y - (orig.y + aabb.max.y);
                            
                            float pz = (z + 1) - (orig.z + aabb.min.z);
                            float pmaxZ = z - (orig.z + aabb.max.z);
                            
                            

                            float pushx = px > 0 ? px : 0;
                            float pushy = py > 0 ? py : 0;
                            float pushz = pz > 0 ? pz : 0;

                            // E.g. a box from y 2.9 to 4.7 over voxel y 2 gives py 0.1 and pmaxY
                            // -2.7; -2.7 is not above -0.1, so the box is pushed up by 0.1.
                            if (pmaxX < 0 && pmaxX > -px)
                                pushx = pmaxX;
                            if (pmaxY < 0 && pmaxY > -py)
                                pushy = pmaxY;
                            if (pmaxZ < 0 && pmaxZ > -pz)
                                pushz = pmaxZ;

                            float absPushx = (pushx < 0) ? -pushx : pushx;
                            float absPushy = (pushy < 0) ? -pushy : pushy;
                            float absPushz = (pushz < 0) ? -pushz : pushz;

                            if (debug)
                            {
                                Debug.Log(string.Format("Push1 is {0:F3},{1:F3},{2:F3}", px, py, pz));
                                Debug.Log(string.Format("Push2 is {0:F3},{1:F3},{2:F3}", pmaxX, pmaxY, pmaxZ));
                                Debug.Log(string.Format("Push is {0:F3},{1:F3},{2:F3}", pushx, pushy, pushz));
                            }
                            // A zero push means the moved box no longer reaches into the voxel on
                            // that axis, so the voxel is skipped.
                            if (absPushx != 0 && absPushy != 0 && absPushz != 0)
                            {
                                if (absPushy <= absPushx && absPushy <= absPushz)
                                {
                                    //overlaps on X/Z
                                    push.y = push.y + pushy;
                                    orig.y = orig.y + pushy;
                                    // A downward push means the solid was above the box.
                                    if (pushy < 0)
                                    {
                                        collisionFlags |= CollisionFlags.CollidedAbove;
                                    }
                                    else
                                    {
                                        collisionFlags |= CollisionFlags.CollidedBelow;
                                    }
                                }
                                else
                                    if (absPushx <= absPushz)
                                {
                                    //overlaps on Z/Y
                                    push.x = push.x + pushx;

                                    collisionFlags |= CollisionFlags.CollidedSides;
                                    orig.x = orig.x + pushx;
                                }
                                else
                                {
                                    //overlaps on Y/X
                                    push.z = push.z + pushz;
                                    collisionFlags |= CollisionFlags.CollidedSides;
                                    orig.z = orig.z + pushz;
                                }
                            }
                        }
                    }

            return push;
        }

    }
}
