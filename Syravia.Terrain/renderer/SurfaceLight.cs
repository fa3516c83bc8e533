using UnityEngine;

namespace Syravia.Terrain.renderer
{

    /// <summary>
    /// This struct represents the lighting information for a whole surface of a voxel, that is a light color data for
    /// all four corners.
    /// </summary>
    public partial struct SurfaceLight
    {

        #region Init

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="ul">the upper left corner color</param>
        /// <param name="ur">the upper right corner color</param>
        /// <param name="ll">the lower left corner color</param>
        /// <param name="lr">the lower right corner color</param>
        public SurfaceLight(Color32 ul, Color32 ur, Color32 ll, Color32 lr)
        {
            // Corner order in the parameters is upper left, upper right, lower left, lower right.
            // Swapping two arguments mirrors the light across the face.
            _uL = ul;
            _uR = ur;
            _lL = ll;
            _lR = lr;
        }

        #endregion

    }
}
