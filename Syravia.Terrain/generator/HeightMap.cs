namespace Syravia.Terrain.generator
{
    /// <summary>
    /// Per-column terrain queries: tree layers and surface shape.
    /// </summary>
    public interface HeightMap
    {
        /// <summary>
        /// Получить характеристики леса в квадранте x/z
        /// </summary>
        TreeProperties GetTree(int tx, int tz);

        /// <summary>
        /// Получить характеристики второго (кустарникового) леса в квадранте x/z
        /// </summary>
        TreeProperties GetSecondLayerTree(int tx, int tz);

        /// <summary>
        /// Получить информацию о характеристиках поверхности в указанной точке мира x/z
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        /// <param name="z">The z coordinate.</param>
        /// <returns>
        /// SurfaceArea
        /// </returns>
        SurfaceArea GetHeight(int x, int z);

    }

    /// <summary>
    /// Raw surface sample from the height map; waterheight is whole blocks while height is
    /// fractional.
    /// </summary>
    public struct SurfaceArea
    {
        public float height;
        public float roughness;
        /// <summary>
        /// Integer, unlike height, so water levels fall on block boundaries.
        /// </summary>
        public int waterheight;
        public float temperature;
        public float humidity;
        public float riverBase;
    }
}
