/*
 * Lists the biome kinds as a byte-backed enum. SurfaceProperties carries one of these values for
 * each surface point, and IStructureIndex.Pick takes one by reference when choosing a structure.
 */
using Syravia.Terrain.chunk;
using Syravia.Terrain.generator;
using Syravia.Terrain.util;
using UnityEngine;

namespace Syravia.Terrain
{
    /// <summary>
    /// The members have no explicit values, so they are numbered 0 upward in declaration order.
    /// That gives 62 members, from Greens = 0 to SpaceSwampSeaTown = 61, well inside the byte
    /// range. Inserting or reordering a member shifts the number of every later member, so any
    /// stored or compared numeric value would then name a different biome.
    /// </summary>
    public enum Biome: byte
    {
        Greens,
        Desert,
        DesertMountain,
        Sinkhole,
        Mountain,
        Rock,
        Thundra,
        Beach,
        OakForest,
        PlainsForest,
        Jungle,
        River,
        ShallowSea,
        DeepSea,
        HumanTown,
        HobbitTown,
        OrkTown,
        EskimoTown,
        Atlantis,
        Stratosphere,
        Bridge,
        Cave,
        WaterSurface,
        MediumSea,
        Hades,
        LavaRiver,
        LavaSea,
        Shore,
        SequoiaForest,
        SkyTown,
        Exosphere,
        ExosphereSpaceShips,
        SpaceUrban,
        SpaceVisitors,
        SpaceVisitorsTown,
        SpaceAcidRiver,
        SpaceAcidSea,
        SpacePoisonLands,
        SpaceMushroomTown,
        SpaceSwampRiver,
        SpaceSwampSea,
        SpaceDeepSwampSea,
        SpaceGreens,
        SpaceForest,
        SpaceRiver,
        SpaceSea,
        SpaceDeepSea,
        SpaceLightBlueMushrooms,
        SpaceBlueMushrooms,
        SpacePurpleMushrooms,
        SpaceGiantMushrooms,
        SpaceSwampSeaSurface,
        SpaceJungleVillage,
        SpaceAlienVillage,
        SpaceShallowAcid,
        IceDeepSea,
        WaterTown,
        IceWaterTown,
        IceShallowSea,
        IceMediumSea,
        IceWaterSurface,
        SpaceSwampSeaTown
    }
}
