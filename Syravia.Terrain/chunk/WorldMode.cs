/*
 * Game modes exposed by the Mode property of IWorld and IWorldPersistence.
 */
namespace Syravia.Terrain.chunk
{
    public enum WorldMode
    {
        Story,
        Creative,
        Hardcore,
        Survival
    }
}
