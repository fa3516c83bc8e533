using UnityEngine;

namespace Syravia.Terrain.renderer
{
    /// <summary>
    /// The corner colours: r, g and b lamp light and a sunlight, each 0..15.
    /// </summary>
    public partial struct SurfaceLight
    {
        private Color32 _uL;
        private Color32 _uR;
        private Color32 _lL;
        private Color32 _lR;

        public Color32 ul { get { return _uL; } }

        public Color32 ur { get { return _uR; } }

        public Color32 ll { get { return _lL; } }

        public Color32 lr { get { return _lR; } }
    }
}
