/*
 * Splits each x,y column of a 32-cube chunk into runs along z, breaking at blocks whose type culls
 * others; getVisibility fills the buffer and returns 0.
 */
using Syravia.Terrain.chunk;

namespace Syravia.Terrain.util
{
    public class VisibilityBuffer
    {
        /// <summary>
        /// Reused on every call and overwritten in full each time.
        /// </summary>
        RunInfo[,,] runs = new RunInfo[32, 32, 32];

        struct RunInfo
        {
            internal byte start;
            internal byte end;
            internal bool visited;
        }

        private void calculateRuns(Chunk chunk,
            RunInfo[,,] runs)
        {
            for (byte x = 0; x < 32; x++)
            {
                for (byte y = 0; y < 32; y++)
                {
                    byte culled = 0;
                    for (byte z = 0; z < 32; z++)
                    {
                        if (chunk[x, y, z].type.cullOthers)
                        {
                            // With cullers at z=5 and 9, cells 5–8 get start 5, while cells 0–4
                            // keep start 0.
                            culled = z;
                        }
                        runs[x, y, z].start = culled;
                        runs[x, y, z].visited = false;
                        // Moves the run's first cell's end forward, so for a run starting at 5 it
                        // ends at 8.
                        runs[x, y, culled].end = z;
                        runs[x, y, z].end = z;
                    }
                }
            }
        }

        public int getVisibility(Chunk chunk)
        {
            calculateRuns(chunk, this.runs);

            return 0;
        }
    }

}
