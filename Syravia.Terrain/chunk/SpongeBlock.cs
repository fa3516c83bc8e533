/*
 * Implements a sponge whose data counts down its remaining absorbing passes. On each tick, Absorb
 * clears liquid in a spherical shell whose radius is data minus one, then lowers data by one. When
 * data reaches 1, the block becomes Moss with data 0. tickSchedule requests a tick every 0.5.
 */
using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.chunk
{
    public class SpongeBlock : BlockType
    {
        private const byte absorbEnergyLoose = 1;
        private const byte stopAbsorb = 0;
        
        public SpongeBlock(string name)
            : base(name, true, false, true, false, false, true,
                null, 2, 75, -1, -1, -1, -1, -1, -1,
                null, 2, 3f, 3f, 3f, 3f, DigSound.Grass, true, false, Shape.Cube, true,
                0, 0f, 0f, false, false, false, true, false, true)
        {
        }

        public override void Tick(IWorld world, int x, int y, int z, System.Collections.Generic.Dictionary<Vector3i, Block> changes)
        {
            Absorb(world,x,y,z,changes);

            base.Tick(world, x, y, z, changes);
        }

        public override float tickSchedule(byte data)
        {
            return 0.5f;
        }

        public virtual void Absorb(IWorld world, int x, int y, int z, System.Collections.Generic.Dictionary<Vector3i, Block> changes)
        {
            Block sponge = world[new Vector3i(x, y, z)];

            if (sponge.data > 1)
            {
                // Example: data 3 gives d = 2, so offsets with squared distance 2 to 5 are
                // cleared, such as (1,1,0) and (2,1,0), but not (1,0,0) or (2,2,0). On the next
                // tick d = 1 clears squared distances 1 and 2.
                int d = sponge.data-1;

                for (int dx = -d; dx <= d; ++dx)
                    for (int dy = -d; dy <= d; ++dy)
                        for (int dz = -d; dz <= d; ++dz)
                        {
                            float distFromSponge = new Vector3(dx, dy, dz).sqrMagnitude;
                            // The lower bound keeps the sponge's own cell, at distance 0, out of
                            // the shell.
                            if (distFromSponge < d * d + 2 && distFromSponge >= d)
                            {
                                Vector3i pos = new Vector3i(dx + x, dy + y, dz + z);
                                if (world[pos].type.liquid)
                                {
                                    changes[pos] = new Block(BlockTypes.None);
                                 
                                }
                            }
                        }
                
                changes[new Vector3i(x,y,z)] = new Block(BlockTypes.Sponge, (byte) (sponge.data - 1));
            } else
                if (sponge.data == 1)
                {
                    changes[new Vector3i(x, y, z)] = new Block(BlockTypes.Moss, stopAbsorb);
          
                }
        }
    }
}
