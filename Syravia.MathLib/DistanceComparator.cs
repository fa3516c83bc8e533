namespace Syravia.MathLib {
	using System.Collections.Generic;

    /// <summary>
    /// Compares coordinates based on proximity to origin.
    /// </summary>
    public class DistanceComparator: IComparer<Vector3i> {
		/// <summary>
		/// Holds the distance object used as a reference point.
		/// </summary>
        private Vector3i origin;
		
		/// <summary>
		/// Instantiates a new DistanceComparator.
		/// </summary>
		/// <param name="origin">The origin for comparing distances.</param>
        public DistanceComparator(Vector3i origin) {
            this.origin = origin;
        }

        /// <summary>
        /// Orders cells by squared distance to origin, nearest first. Equal distances return 0, and
        /// List.Sort is not stable, so their order after sorting is not fixed.
        /// </summary>
        public int Compare(Vector3i v1, Vector3i v2) {
            // don't bother to get the expensive squareroot, just square the magnitudes
            int p1 = (v1 - origin).LengthSquared();
            int p2 = (v2 - origin).LengthSquared();
            if (p1 < p2)
                return -1;
            if (p1 > p2)
                return 1;
            return 0;
        }
    }
}
