/*
 * Makes ordinary sand fall one cell per tick while its data holds 64, with a schedule value of
 * 0.3. Tick calls Fall before the base tick, and both record results in the changes map, where the
 * last write for a position wins.
 */
using System.Collections.Generic;
using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.chunk
{
    public class SandBlock : BlockType
    {
        
        private const byte SANDFALLDATA=64;
        private const byte SANDSTOPDATA=0;

        public SandBlock(string name)
            : base(name, true, false, true, false, false, true,
                null, 0, -1, 3, 2, 2, 2, 2, 2,
                null, 2, 10.0f, 1.0f, 10.0f, 10.0f, DigSound.Sand, true, false, Shape.Cube, true,
                0, 0f, 0f, false, false, false, true, false, true)
        {
        }

        public override void Tick(IWorld world, int x, int y, int z, System.Collections.Generic.Dictionary<Vector3i, Block> changes)
        {
            Fall(world, x, y, z, changes);

            base.Tick(world, x, y, z, changes);
        }

        public override float tickSchedule(byte data)
        {

            return 0.3f;
            
        }



        public virtual void Fall(IWorld world, int x, int y, int z, System.Collections.Generic.Dictionary<Vector3i, Block> changes)
        {
            // Any other data, such as 0 after a landing, makes Fall a no-op.
            if (world[new Vector3i(x, y, z)].data == SANDFALLDATA) //this block can fall down
            {
                Block below = world[new Vector3i(x, y - 1, z)]; // cube below
                Block above = world[new Vector3i(x, y + 1, z)];

                // A Sand or MoonSand block directly above is only marked as falling; it moves when
                // its own tick runs Fall.
                if (above.type == BlockTypes.Sand) // push the above sand down
                {
                    
                    changes[new Vector3i(x, y + 1, z)] = new Block(BlockTypes.Sand, SANDFALLDATA);
                    
                }

                if (above.type == BlockTypes.MoonSand)
                {
                    changes[new Vector3i(x, y + 1, z)] = new Block(BlockTypes.MoonSand, SANDFALLDATA);
                    
                }
                
                // Liquid counts as passable. For example, sand over water writes water into this
                // cell and falling sand into the cell below, a swap.
                if (below.type.air || below.type.liquid) // if there is air, move down one
                {
                    changes[new Vector3i(x, y, z)] = below.type.liquid ? new Block(below.type) : new Block(BlockTypes.None);
                    changes[new Vector3i(x, y - 1, z)] = new Block(BlockTypes.Sand, SANDFALLDATA);
                }
                else
                {
                    // A solid block below stops the fall by writing data 0.
                    changes[new Vector3i(x, y, z)] = new Block(BlockTypes.Sand, SANDSTOPDATA);
                    
                }
                
            }
        }

        
        
    }
}
