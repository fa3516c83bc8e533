using System.Collections.Generic;
using Syravia.Terrain.chunk;

namespace Syravia.Terrain.util
{
    /// <summary>
    /// Light of a chunk as rows of runs: row (a, b) holds the cells along the third axis.
    /// </summary>
    public class LightRLE3D
    {
        public struct Run
        {
            public BlockLight value;
            public short length;
        }

        public class Row
        {
            private readonly List<Run> runs = new List<Run>();

            /// <summary>
            /// Number of runs, not of cells.
            /// </summary>
            public int length
            {
                get { return runs.Count; }
            }

            public Run this[int i]
            {
                get { return runs[i]; }
            }

            public void Add(BlockLight value, int count)
            {
                int last = runs.Count - 1;
                if (last >= 0 && runs[last].value == value)
                    runs[last] = new Run { value = value, length = (short)(runs[last].length + count) };
                else
                    runs.Add(new Run { value = value, length = (short)count });
            }

            /// <summary>
            /// True when every cell from index on, length cells long, holds at least light on
            /// every channel.
            /// </summary>
            public bool GE(int index, short length, BlockLight light)
            {
                int start = 0;
                foreach (Run run in runs)
                {
                    int end = start + run.length;
                    if (end > index && start < index + length && run.value.max(light) != run.value)
                        return false;
                    start = end;
                }
                return true;
            }
        }

        private readonly Row[,] rows;

        public LightRLE3D(int sx, int sy, int sz)
        {
            rows = new Row[sy, sz];
            Reset();
        }

        public void Add(int a, int b, BlockLight value, int count)
        {
            rows[a, b].Add(value, count);
        }

        public void Reset()
        {
            for (int a = 0; a < rows.GetLength(0); a++)
                for (int b = 0; b < rows.GetLength(1); b++)
                    rows[a, b] = new Row();
        }
    }
}
