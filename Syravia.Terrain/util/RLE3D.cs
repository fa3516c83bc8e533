using System.Collections.Generic;

namespace Syravia.Terrain.util
{
    /// <summary>
    /// Block ids of a chunk as rows of runs: row (a, b) holds the cells along the third axis.
    /// </summary>
    public class RLE3D
    {
        public struct Run
        {
            public byte value;
            public short length;
        }

        private readonly List<Run>[,] rows;

        public RLE3D(int sx, int sy, int sz)
        {
            rows = new List<Run>[sy, sz];
            for (int a = 0; a < sy; a++)
                for (int b = 0; b < sz; b++)
                    rows[a, b] = new List<Run>();
        }

        /// <summary>
        /// Appends count cells of value to row (a, b), extending its last run when it holds the
        /// same value.
        /// </summary>
        public void Add(int a, int b, byte value, int count)
        {
            List<Run> row = rows[a, b];
            int last = row.Count - 1;
            if (last >= 0 && row[last].value == value)
                row[last] = new Run { value = value, length = (short)(row[last].length + count) };
            else
                row.Add(new Run { value = value, length = (short)count });
        }

        public void Reset()
        {
            foreach (List<Run> row in rows)
                row.Clear();
        }

        /// <summary>
        /// A copy with no spare room, which stays as it is when this one is reset and refilled.
        /// </summary>
        public RLE3D compress()
        {
            return new RLE3D(rows);
        }

        private RLE3D(List<Run>[,] source)
        {
            rows = new List<Run>[source.GetLength(0), source.GetLength(1)];
            for (int a = 0; a < source.GetLength(0); a++)
                for (int b = 0; b < source.GetLength(1); b++)
                    rows[a, b] = new List<Run>(source[a, b]);
        }
    }
}
