using System;
using Syravia.MathLib;

namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// A place where players come back to life, known by its location.
    /// </summary>
    [Serializable]
    public class SpawnPoint
    {
        public readonly Vector3i location;

        public SpawnPoint(Vector3i location)
        {
            this.location = location;
        }
    }
}
