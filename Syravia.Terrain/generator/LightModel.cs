/*
 * Computes block light inside a 32x32x32 chunk by breadth-first flood fill. Light spreads as runs
 * of equal light along the x axis. enlight seeds these runs from every stored light row, and
 * Spread seeds them from the faces flagged in dirtyNeighbor. runLight then decays each run by one
 * per step and pushes it into neighbouring rows through disperse. updateLight first runs a
 * darkening flood from the changed positions, which clears light that came from them and collects
 * still-lit cells into lightSources, then refloods from those sources. The darkening pass keeps
 * its queue, reach map and source set in fields, so these steps share instance state between
 * calls.
 */
using System;
using System.Collections.Generic;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using Syravia.Terrain.util;
using UnityEngine;

namespace Syravia.Terrain.generator
{
    /// <summary>
    /// A step reduces a light set by a decay of one plus the target block's Opacity, and combines
    /// it with a cell's existing light through max.
    /// </summary>
    public class LightModel : ILightModel
    {
        /// <summary>
        /// A run of length cells along +x starting at (lx, ly, lz) that all carry the same light;
        /// signed coordinates let a neighbour run sit at -1 or 32, just outside the chunk.
        /// </summary>
        private struct LightSegment
        {
            internal sbyte lx;
            internal sbyte ly;
            internal sbyte lz;
            internal short length;
            internal BlockLight light;
        }

        /// <summary>
        /// A single cell used by the darkening pass, carrying the removal light still reaching it.
        /// </summary>
        private struct LightNode
        {
            public sbyte lx;
            public sbyte ly;
            public sbyte lz;
            public BlockLight light;
        }

        /// <summary>
        /// Strongest removal light recorded per position during one darkening pass; a cell is
        /// revisited only when combining raises this value, which bounds the flood.
        /// </summary>
        private readonly Dictionary<Vector3i, BlockLight> lightReach = new Dictionary<Vector3i, BlockLight>(new Vector3iEqualityComparer());
        /// <summary>
        /// Work queue of the darkening pass, drained by removeLightRecursive.
        /// </summary>
        private readonly Queue<LightNode> nodes = new Queue<LightNode>();

        /// <summary>
        /// Cells found during darkening that still hold light; updateLight refloods from them.
        /// </summary>
        private readonly HashSet<Vector3i> lightSources = new HashSet<Vector3i>(new Vector3iEqualityComparer());

        /// <summary>
        /// Turns one stored run-length row (y, z) into queued segments; j tracks the x where each
        /// run starts, so runs of length 5 and 27 start at x 0 and 5.
        /// </summary>
        private void initSegments(LightRLE3D.Row lightRun, Queue<LightSegment> queue, sbyte y, sbyte z)
        {
            var j = 0;
            for (var i = 0; i < lightRun.length; i++)
            {
                var run = lightRun[i];
                if (run.value.canSpread())
                {
                    var segment = new LightSegment
                    {
                        lx = (sbyte) j,
                        ly = y,
                        lz = z,
                        length = run.length,
                        light = run.value
                    };
                    queue.Enqueue(segment);
                }
                // Advances past runs that cannot spread too, so later runs keep correct x
                // positions.
                j += run.length;
            }
        }

        /// <summary>
        /// Reads l cells from x along row (y, z) directly from the chunk and splits them into runs
        /// of equal light, so lights A,A,B give runs (x,2,A) and (x+2,1,B).
        /// </summary>
        private void createSegment(sbyte x, sbyte l, sbyte y, sbyte z, Queue<LightSegment> queue, Chunk chunk)
        {
            var segment = new LightSegment
            {
                lx = x,
                ly = y,
                lz = z,
                length = 1,
                light = chunk[x, y, z].light
            };
            for (sbyte j = 1; j < l; j++)
            {
                var light = chunk[x + j, y, z].light;
                if (light == segment.light)
                {
                    segment.length++;
                }
                else
                {
                    // A run is queued only when its light can still spread; either way a new run
                    // starts at the differing cell.
                    if (segment.light.canSpread())
                    {
                        queue.Enqueue(segment);
                    }
                    segment = new LightSegment
                    {
                        lx = (sbyte) (x + j),
                        ly = y,
                        lz = z,
                        length = 1,
                        light = light
                    };
                }
            }
            // Flushes the last open run, which the loop never queues.
            if (segment.light.canSpread())
            {
                queue.Enqueue(segment);
            }
        }

        /// <summary>
        /// Seeds only the faces whose neighbours changed: Down/Up take rows at y 0/31 and
        /// North/South rows at z 31/0, each as full 32-cell rows; West/East take single cells at x
        /// 0/31 because those faces cut across rows.
        /// </summary>
        private Queue<LightSegment> initSpread(Chunk chunk)
        {
            var queue = new Queue<LightSegment>();
            sbyte j;
            if ((chunk.dirtyNeighbor & ChunkSide.Down) != 0)
            {
                for (j = 0; j < 32; j++)
                    createSegment(0, 32, 0, j, queue, chunk);
            }
            if (
                (chunk.dirtyNeighbor & ChunkSide.Up) != 0)
            {
                for (j = 0; j < 32; j++)
                    createSegment(0, 32, 31, j, queue, chunk);
            }
            if ((chunk.dirtyNeighbor & ChunkSide.North) != 0)
            {
                for (j = 0; j < 32; j++)
                    createSegment(0, 32, j, 31, queue, chunk);
            }
            if ((chunk.dirtyNeighbor & ChunkSide.South) != 0)
            {
                for (j = 0; j < 32; j++)
                    createSegment(0, 32, j, 0, queue, chunk);
            }
            if ((chunk.dirtyNeighbor & ChunkSide.West) != 0)
            {
                for (j = 0; j < 32; j++)
                    for (sbyte k = 0; k < 32; k++)
                        createSegment(0, 1, j, k, queue, chunk);
            }
            if ((chunk.dirtyNeighbor & ChunkSide.East) != 0)
            {
                for (j = 0; j < 32; j++)
                    for (sbyte k = 0; k < 32; k++)
                        createSegment(31, 1, j, k, queue, chunk);
            }
            return queue;
        }

        /// <summary>
        /// Seeds a full relight from every (y, z) row of the chunk, read from its stored runs
        /// starting at x 0.
        /// </summary>
        private Queue<LightSegment> initLight(Chunk chunk)
        {
            var queue = new Queue<LightSegment>();
            for (sbyte i = 0; i < 32; i++)
            {
                for (sbyte j = 0; j < 32; j++)
                {
                    bool isExact;
                    var lightRun = chunk.getLightRL(0, i, j, out isExact);
                    initSegments(lightRun, queue, i, j);
                }
            }
            return queue;
        }

        /// <summary>
        /// Pushes a decayed segment into the row it now lies in. A cell's light becomes max(segment
        /// light minus the cell's Opacity, current light). Only cells that changed are written.
        /// Consecutive changed cells with equal incoming light are grouped into new runs and
        /// queued, so unchanged cells stop the flood.
        /// </summary>
        private void disperse(Chunk chunk, LightSegment segment, Queue<LightSegment> queue)
        {
            bool exact;
            var lightRun = chunk.getLightRL(segment.lx, segment.ly, segment.lz, out exact);
            // When getLightRL reports the row as not exact, the segment is dropped.
            if (!exact) return;
            // Wraps x into 0..31: -1 gives 31 and 32 gives 0.
            var index = segment.lx + 32 & 31;
            // Returns early when the row's GE test holds for this span and light, skipping the
            // per-cell loop.
            if (lightRun.GE(index, segment.length, segment.light)) return;
            var node = segment;
            node.length = 0;
            for (byte i = 0; i < segment.length; i++)
            {
                var curb = chunk[segment.lx + i, segment.ly, segment.lz];
                var light = segment.light - curb.Opacity;
                var nLight = light.max(curb.light);
                if (nLight != curb.light)
                {
                    chunk.setLight(segment.lx + i, segment.ly, segment.lz, nLight);
                    if (node.length == 0)
                    {
                        node.lx = (sbyte) (segment.lx + i);
                        node.length = 1;
                        // The run records the incoming light rather than nLight, so its spread
                        // strength is what arrived, before max with the cell's own light.
                        node.light = light;
                    }
                    else if (light == node.light)
                    {
                        node.length++;
                    }
                    else
                    {
                        if (node.light.canSpread())
                        {
                            queue.Enqueue(node);
                        }
                        node.lx = (sbyte) (segment.lx + i);
                        node.length = 1;
                        node.light = light;
                    }
                }
                else if (node.length > 0)
                {
                    // An unchanged cell closes the open run; length 0 marks that no run is open.
                    if (node.light.canSpread())
                    {
                        queue.Enqueue(node);
                    }
                    node.lx = (sbyte) (segment.lx + i);
                    node.length = 0;
                }
            }
            // Flushes a run still open at the end of the span.
            if (node.length > 0)
            {
                if (node.light.canSpread())
                {
                    queue.Enqueue(node);
                }
            }
        }

        /// <summary>
        /// Drains the queue breadth-first. Each segment loses one level, then goes over its whole
        /// span to the rows above, below, in front and behind. It also goes to the single cells
        /// just left of its first cell and right of its last.
        /// </summary>
        private void runLight(Chunk chunk, Queue<LightSegment> queue)
        {
            while (queue.Count > 0)
            {
                var segment = queue.Dequeue();
                segment.light = segment.light - 1;
                var up = segment;
                up.ly++;
                disperse(chunk, up, queue);
                var down = segment;
                down.ly--;
                disperse(chunk, down, queue);
                var front = segment;
                front.lz++;
                disperse(chunk, front, queue);
                var back = segment;
                back.lz--;
                disperse(chunk, back, queue);

                var left = segment;
                left.lx--;
                left.length = 1;
                disperse(chunk, left, queue);

                 // For a run at x 3 with length 4, the right neighbour is the cell at x 7.
                 var right = segment;
                right.lx = (sbyte)(segment.lx + segment.length);
                right.length = 1;
                disperse(chunk, right, queue);
            }
        }

        /// <summary>
        /// Full recompute of the chunk's light from all stored rows.
        /// </summary>
        public void enlight(Chunk chunk)
        {
            var queue = initLight(chunk);
            runLight(chunk, queue);
        }

        /// <summary>
        /// Refloods only from the faces named by dirtyNeighbor.
        /// </summary>
        public void Spread(Chunk chunk)
        {
            var queue = initSpread(chunk);
            runLight(chunk, queue);
        }

        /// <summary>
        /// Seeds one-cell segments from source positions whose current light can spread, then
        /// floods them.
        /// </summary>
        private void runLight(Chunk chunk, HashSet<Vector3i> sources)
        {
            var queue = new Queue<LightSegment>();
            foreach (var source in sources)
            {
                var block = chunk[source.X, source.Y, source.Z];
                var light = block.light;
                if (light.canSpread())
                {
                    var segment = new LightSegment
                    {
                        lx = (sbyte) (source.X),
                        ly = (sbyte) (source.Y),
                        lz = (sbyte) (source.Z),
                        length = 1,
                        light = light
                    };
                    queue.Enqueue(segment);
                }
            }
            runLight(chunk, queue);
        }

        /// <summary>
        /// Handles one block change. It darkens from lpos with the old block's light, adds lpos as
        /// a source when the new block emits spreadable light, then relights. removeLight must run
        /// first since it clears and refills lightSources. Exceptions are logged and not rethrown,
        /// so the chunk may be left partly updated.
        /// </summary>
        public void updateLight(Chunk chunk, Vector3i lpos, Block prev, Block curr)
        {
            try
            {
                removeLight(chunk, lpos, prev);
                if(curr.light.canSpread())
                    lightSources.Add(lpos);
                runLight(chunk, lightSources);
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.LogError(ex);
            }
        }

        /// <summary>
        /// Batch form: all old lights are darkened together in one pass before any relight.
        /// </summary>
        public void updateLight(Chunk chunk, Dictionary<Vector3i, Block> prevs)
        {
            try
            {
                removeLight(chunk, prevs);
                // New blocks that emit light are added as more sources after removal.
                foreach (var lpos in prevs.Keys)
                    if (chunk[lpos.X, lpos.Y, lpos.Z].light.canSpread())
                        lightSources.Add(lpos);
                runLight(chunk, lightSources);
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.LogError(ex);
            }
        }

        /// <summary>
        /// One darkening step at a neighbour cell: the removal light is reduced by the cell's
        /// Opacity, and blocks with the Unknown id stop it.
        /// </summary>
        private void removeLight(Chunk chunk, LightNode node)
        {
            var curb = chunk[node.lx, node.ly, node.lz];
            if (curb.id == BlockTypes.Unknown.id) return;
            var opac = curb.Opacity;
            var light = node.light - opac;
            var preb = BlockLight.DARK;

            // If combining with the recorded value leaves it unchanged, this position already saw
            // removal light at least as strong, so the flood stops here.
            if (lightReach.TryGetValue(new Vector3i(node.lx, node.ly, node.lz), out preb))
            {
                light = light.max(preb);

                if (light == preb)
                {
                    return;
                }
            }

            lightReach[new Vector3i(node.lx, node.ly, node.lz)] = light;

            var l = curb.light;
            var t = curb.type.light;

            // Per channel, a cell whose light equals the removal light and exceeds its block
            // type's emission drops back to that emission, and the channel keeps spreading.
            // Otherwise the channel stops here. Example: removal R 10, cell R 10 and type R 0 give
            // cell R 0, and R 10 spreads on. Cell R 12 keeps 12, and R stops.
            if (l.R == light.R && t.R < light.R)
                l.R = t.R;
            else
                light.R = 0;

            if (l.G == light.G && t.G < light.G)
                l.G = t.G;
            else
                light.G = 0;

            if (l.B == light.B && t.B < light.B)
                l.B = t.B;
            else
                light.B = 0;

            if (l.S == light.S && t.S < light.S)
                l.S = t.S;
            else
                light.S = 0;

            // Any light left in the cell makes it a source for the later reflood, which fills the
            // darkened area back in.
            if (l != BlockLight.DARK)
            {
                lightSources.Add(new Vector3i(node.lx, node.ly, node.lz));
            }

            chunk.setLight(node.lx, node.ly, node.lz, l);
            // Only channels still carrying removal light continue the flood.
            if (light != BlockLight.DARK)
            {
                nodes.Enqueue(
                    new LightNode
                    {
                        lx = node.lx,
                        ly = node.ly,
                        lz = node.lz,
                        light = light
                    });
            }
        }

        /// <summary>
        /// Starts a darkening pass from one position, seeding the reach map and queue with the old
        /// block's light. Clearing all three fields first makes each pass start fresh and drops
        /// sources from earlier passes.
        /// </summary>
        public void removeLight(Chunk chunk, Vector3i lpos, Block prev)
        {
            nodes.Clear();
            lightSources.Clear();
            lightReach.Clear();
            UnityEngine.Debug.Log("Cleaned light reach array");
            // Recording the start light stops the flood from re-entering the start cell unless a
            // stronger removal light arrives.
            lightReach.Add(lpos, prev.light);
            nodes.Enqueue(
                new LightNode
                {
                    lx = (sbyte)lpos.X,
                    ly = (sbyte)lpos.Y,
                    lz = (sbyte)lpos.Z,
                    light = prev.light
                }
            );
            removeLightRecursive(chunk);
        }

        /// <summary>
        /// Same as the single form for several changed positions: each seeds its own old light, and
        /// all spread in one shared pass.
        /// </summary>
        public void removeLight(Chunk chunk, Dictionary<Vector3i, Block> prevs)
        {
            nodes.Clear();
            lightSources.Clear();
            lightReach.Clear();
            UnityEngine.Debug.Log("Cleaned light reach array");
            foreach (var prev in prevs)
            {
                var lpos = prev.Key;
                lightReach.Add(prev.Key, prev.Value.light);
                nodes.Enqueue(
                    new LightNode
                    {
                        lx = (sbyte)lpos.X,
                        ly = (sbyte)lpos.Y,
                        lz = (sbyte)lpos.Z,
                        light = prev.Value.light
                    }
                );
            }
            removeLightRecursive(chunk);
        }

        /// <summary>
        /// Breadth-first darkening: each dequeued node loses one level and is offered to its six
        /// neighbours along y, x and z.
        /// </summary>
        private void removeLightRecursive(Chunk chunk)
        {
            while (nodes.Count > 0)
            {
                var node = nodes.Dequeue();
                node.light = node.light - 1;

                var up = node;
                up.ly++;
                removeLight(chunk, up);

                var down = node;
                down.ly--;
                removeLight(chunk, down);

                var front = node;
                front.lx--;
                removeLight(chunk, front);

                var back = node;
                back.lx++;
                removeLight(chunk, back);

                var left = node;
                left.lz--;
                removeLight(chunk, left);

                var right = node;
                right.lz++;
                removeLight(chunk, right);
            }
        }

    }
}
