/*
 * Simulates a swamp liquid whose data byte is flow energy. On each tick, at schedule 0.6, Flow
 * moves swamp straight down into air or water and keeps its energy. Otherwise, at energy 55 or
 * more, it spreads to the four horizontal neighbours. FlowTo does each move: it writes 50 to the
 * source and a computed energy to the target, and can replace the source through FlowOut, which
 * yields empty space.
 */
using System;
using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.chunk
{
    public class SwampBlock : BlockType
    {
        private const byte flowEnergyLoose = 60;
     
        public SwampBlock(string name)
            : base(name, false, true, false, true, false, true,
                new BlockLight(15, 3, 15, 6), 2, 39, -1, -1, -1, -1, -1, -1,
                null, 2, 2f, 2f, 2f, 2f, DigSound.Liquid, false, false, Shape.Cube, true,
                0, 0f, 0f, false, false, false, false, false, true)
        {
        }

        protected virtual Block FlowOut(Block block)
        {
            return new Block(BlockTypes.None);
        }

        public override void Tick(IWorld world, int x, int y, int z, System.Collections.Generic.Dictionary<Vector3i, Block> changes)
        {
            Flow(world,x,y,z,changes);

            base.Tick(world, x, y, z, changes);
        }

        public override float tickSchedule(byte data)
        {
            return 0.6f;
        }

		private bool CanFlowThere(BlockType type)
		{
			// The comparison is by id, so Water is the only liquid that can be displaced.
			return type.air || type.id == BlockTypes.Water.id;
		}

        private void FlowTo(IWorld world, int x, int y, int z, int fx, int fy, int fz, System.Collections.Generic.Dictionary<Vector3i, Block> changes, bool clearOnFlow=false, bool fallingDown = false)
        {
            Block swamp = world[new Vector3i(x, y, z)];
            Block workingOn = world[new Vector3i(fx, fy, fz)];
            // Existing swamp also counts as a valid target, so spreading overwrites a neighbour's
            // energy with the computed value.
            if (CanFlowThere(workingOn.type) || swamp.type.id == workingOn.type.id)
            {
                // Give at least some energy to the new block, 
                byte energy = swamp.data < 50 ? (byte) 50 : (fallingDown) ?
                     swamp.data : (byte) Math.Max(50, swamp.data - flowEnergyLoose);

                changes[new Vector3i(x, y, z)] = new Block(BlockTypes.Swamp, 50);
                changes[new Vector3i(fx, fy, fz)] = new Block(BlockTypes.Swamp, energy);
				// This runs after the source's 50 was written, so when set it overwrites that
				// value.
				if (clearOnFlow)
				{
					changes[new Vector3i(x, y, z)] = FlowOut(swamp);
				}
            }
        }

        protected virtual void Flow(IWorld world, int x, int y, int z, System.Collections.Generic.Dictionary<Vector3i, Block> changes)
        {
            Block swamp = world[x, y, z];
            

            // Energy 0 keeps the swamp still.
            if (swamp.data > 0) 
            {
                Block below = world[new Vector3i(x, y - 1, z)];
                if (CanFlowThere(below.type)) 
                {
                    Block above = world[new Vector3i(x, y + 1, z)]; // Only fall one block per tick
                    // The source cell is emptied only when no swamp sits above it and the target
                    // is not water; otherwise it stays swamp with energy 50.
                    FlowTo(world, x, y, z, x, y - 1, z, changes, above.type.id != BlockTypes.Swamp.id && below.type.id != BlockTypes.Water.id,true); // fall down
                }
                else
                {
                    // Fast flow low energy blocks
                    if (swamp.data >= 55) {
                        // Every spread sets the source to 50, below the 55 threshold, so a cell
                        // spreads once until a neighbour's flow raises its energy again.
                        FlowTo(world, x, y, z, x + 1, y, z, changes);
                        FlowTo(world, x, y, z, x - 1, y, z, changes);
                        FlowTo(world, x, y, z, x, y, z + 1, changes);
                        FlowTo(world, x, y, z, x, y, z - 1, changes);
                    }
                }

            }
        }
    }
}
