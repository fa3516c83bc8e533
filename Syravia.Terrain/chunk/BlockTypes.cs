/*
 * Defines the game's full set of block kinds as static readonly fields, one shared instance per
 * kind, each built by BlockType or one of its subclasses. The blocks array then fixes every kind's
 * byte id, and the static constructor walks that array in order, writing each position into the
 * instance's id field and adding the instance to byName under its display name. Lookups go two
 * ways: GetByName goes through the dictionary, and GetBlockType goes through the array by index.
 * Both return the same instances the fields hold, so reference comparison with a field works on
 * either result. Because the class declares a static constructor, the first access to any of its
 * members runs every field initializer top to bottom and then the id loop, so ids are assigned
 * before any field value can be read. With 230 entries the ids run from 0 to 229, which leaves 26
 * byte values unused.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Syravia.Terrain.chunk
{
	/// <summary>
	/// Static catalogue of every block kind. Each kind is a single shared instance, and its numeric
	/// id comes from its position in the blocks array, not from the order of the fields below. Code
	/// that compares block kinds can therefore compare references or ids, but only while that array
	/// keeps its order.
	/// </summary>
	public static class BlockTypes
	{
		/// <summary>
		/// Unknown is the first entry in the blocks array, so the static constructor gives it id 0.
		/// Lookups of an unset or zeroed id therefore resolve to this entry, not to air.
		/// </summary>
		public static readonly BlockType Unknown = new BlockType("Unknown", true, false, false, false, false, true, null, 0, -1, -1, -1, -1, -1, -1, -1, null, 1, 3, 3, 3, 3, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cube, false, 0, 0f, 0f, false, false, false, false, false, false);
		/// <summary>
		/// Air takes id 1 because it is second in the blocks array. Its lookup name is "Air", not
		/// the field name None.
		/// </summary>
		public static readonly BlockType None = new AirBlock("Air");

		/// <summary>
		/// The four sun entries are separate instances that differ only in name and in one light
		/// argument. Sun has id 2 from the array order, while the underworld and space variants sit
		/// much later in the array and get much higher ids.
		/// </summary>
		public static readonly BlockType Sunlit = new BlockType("Sun", false, false, false, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(0, 0, 0, 15)), 0, 3, 3, 3, 3, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cube, false, 0, 0f, 0f, false, false, false, false, true, false);

		/// <summary>
		/// This entry appears in the blocks array between PalmFence and Furnace, far from the other
		/// suns. Moving it there or anywhere else changes its id.
		/// </summary>
		public static readonly BlockType UnderworldSunlit = new BlockType("Underworld Sun", false, false, false, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(4, 4, 4, 4)), 0, 3, 3, 3, 3, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cube, false, 0, 0f, 0f, false, false, false, false, true, false);

		/// <summary>
		/// SpaceSunlit and SpaceBrightSunlit share every argument except the last component of the
		/// light value, which is 4 here and 15 in the bright one.
		/// </summary>
		public static readonly BlockType SpaceSunlit = new BlockType("Space Sun", false, false, false, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(0, 0, 0, 4)), 0, 3, 3, 3, 3, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cube, false, 0, 0f, 0f, false, false, false, false, true, false);

		/// <summary>
		/// Apart from its name, every argument matches Sunlit, including the (0, 0, 0, 15) light.
		/// It is still a separate instance at array position 161, against Sunlit's 2, so a
		/// reference or id check against Sunlit never matches it.
		/// </summary>
		public static readonly BlockType SpaceBrightSunlit = new BlockType("Space Bright Sun", false, false, false, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(0, 0, 0, 15)), 0, 3, 3, 3, 3, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cube, false, 0, 0f, 0f, false, false, false, false, true, false);

		/// <summary>
		/// Sod and ForgottenGrass are both built by ForgottenSod and differ only by name. They are
		/// distinct instances, so each gets its own id and its own byName entry.
		/// </summary>
		public static readonly BlockType Sod = new ForgottenSod("Grass");

		/// <summary>
		/// SpaceSodBlock takes only a name here. Its array position is 155, next to SpaceDirt at
		/// 156, even though the two fields are declared far apart.
		/// </summary>
		public static readonly BlockType SpaceSod = new SpaceSodBlock("Space Grass");

		/// <summary>
		/// After new, C# looks up only type names, so YellowFlower here binds to the class of that
		/// name and not to this field. Position 5 in blocks gives it id 5.
		/// </summary>
		public static readonly BlockType YellowFlower = new YellowFlower("Yellow Flower");

		/// <summary>
		/// The four flower entries share one argument list and differ only in the texture short and
		/// a float: 0.7 here and for red, 0.6 for jungle and 0 for space. Sod is third in the
		/// array, so this flower gets id 4, ahead of YellowFlower at id 5, even though it is
		/// declared after it.
		/// </summary>
		public static readonly BlockType BlueFlower = new TrColoredBlockType("Blue Flower", false, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)23, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0.7f, 0f, false, true, false);

		/// <summary>
		/// Identical to BlueFlower apart from the name and the texture short, 2 against 23,
		/// including the 0.7 float. Its array position gives it id 6, between YellowFlower and
		/// Dirt.
		/// </summary>
		public static readonly BlockType RedFlower = new TrColoredBlockType("Red Flower", false, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)2, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0.7f, 0f, false, true, false);

		/// <summary>
		/// Passes the same arguments as JungleBushGreen apart from the name and the texture short,
		/// 36 against 35. Both pass false as the first bool and 0.6 as the first float. Its id is
		/// 56.
		/// </summary>
		public static readonly BlockType JungleFlower = new TrColoredBlockType("Jungle Flower", false, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)36, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0.6f, 0f, false, true, false);

		/// <summary>
		/// The only one of the four flower entries whose first float is 0f. Texture short 64, and
		/// position 157 in blocks gives it id 157.
		/// </summary>
		public static readonly BlockType SpaceFlower = new TrColoredBlockType("Space Flower", false, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)64, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, true, false);

		/// <summary>
		/// Passes the byte and texture as plain ints (0, 79), where most neighbours cast to (byte)
		/// and (short). Among the ColoredBlockType entries, only this one passes true as the second
		/// bool after the dig sound. Id 162.
		/// </summary>
		public static readonly BlockType MushroomTrunk = new ColoredBlockType("Mushroom Trunk", true, false, true, false, false, true, null, 0, 79, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, true, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Matches Leaves in every argument except the name, texture short 70 and a first float of
		/// 0f instead of 0.6. Id 164, placed between Moss and SpaceBark in the array.
		/// </summary>
		public static readonly BlockType SpaceLeafs = new TrColoredBlockType("Space Leafs", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)70, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, true, false);

		/// <summary>
		/// A TrColoredBlockType with null in the first BlockLight? slot, where the leaf entries
		/// pass (15, 3, 15, 6). It still passes (byte)2 like them. Texture short 69, id 163.
		/// </summary>
		public static readonly BlockType Moss = new TrColoredBlockType("Moss", true, false, true, false, false, true, null, (byte)2, (short)69, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, true, false);

		/// <summary>
		/// SpongeBlock is given only a name. Position 228, second to last in blocks, gives id 228.
		/// </summary>
		public static readonly BlockType Sponge = new SpongeBlock("Sponge");

		/// <summary>
		/// Mushroom uses the GlowTrColoredBlockType overload, whose argument list is ordered
		/// differently from the TrColoredBlockType entries around it. The floats come before the
		/// trailing bool and int, so positions cannot be copied between the two forms.
		/// </summary>
		public static readonly BlockType Mushroom = new GlowTrColoredBlockType("Mushroom", true, false, true, false, false, true, null, (byte)2, (short)65, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, true, BlockType.Shape.Cube, 0f, 0f, true, 0, true);

		/// <summary>
		/// Has the same first bool, false, as the flower entries, where JungleBushLeaves passes
		/// true. Texture short 35, first float 0.6, id 55.
		/// </summary>
		public static readonly BlockType JungleBushGreen = new TrColoredBlockType("Jungle Bush Green", false, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)35, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0.6f, 0f, false, true, false);

		/// <summary>
		/// Differs from JungleBushGreen in its first bool, true here, and its texture short, 26. It
		/// sits just before it in the array with id 54.
		/// </summary>
		public static readonly BlockType JungleBushLeaves = new TrColoredBlockType("Jungle Bush Leaves", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)26, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0.6f, 0f, false, true, false);

		/// <summary>
		/// The int after the second light slot is 1 here, as in Unknown, SpaceDirt and Rock. Most
		/// other entries pass 2 there, and the sun entries pass 0. Id 7.
		/// </summary>
		public static readonly BlockType Dirt = new ColoredBlockType("Dirt", true, false, true, false, false, true, null, (byte)0, (short)8, -1, -1, -1, -1, -1, -1, null, 1, 10, 3, 10, 10, BlockType.DigSound.Dirt, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Identical to Dirt except for the name and texture short 66. It sits at position 156 in
		/// blocks, so its id is 156, far from Dirt's 7.
		/// </summary>
		public static readonly BlockType SpaceDirt = new ColoredBlockType("Space Dirt", true, false, true, false, false, true, null, (byte)0, (short)66, -1, -1, -1, -1, -1, -1, null, 1, 10, 3, 10, 10, BlockType.DigSound.Dirt, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// The field is Rock but the display name is "Stone", so GetByName("Rock") throws and
		/// GetByName("Stone") returns this instance. Id 8.
		/// </summary>
		public static readonly BlockType Rock = new ColoredBlockType("Stone", true, false, true, false, false, true, null, (byte)0, (short)4, -1, -1, -1, -1, -1, -1, null, 1, 6, 15, 15, 5, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// SandBlock takes only a name. Position 9 gives id 9.
		/// </summary>
		public static readonly BlockType Sand = new SandBlock("Sand");

		/// <summary>
		/// Built from MoonSandBlock, a different class from Sand's SandBlock. Its array position
		/// gives id 153, just before the space entries.
		/// </summary>
		public static readonly BlockType MoonSand = new MoonSandBlock("Moon Sand");

		/// <summary>
		/// The lookup name is lowercase "water". GetByName("Water") finds nothing and throws,
		/// because the dictionary compares keys by exact string.
		/// </summary>
		public static readonly BlockType Water = new WaterBlock("water");

		/// <summary>
		/// SnowBlock, IceBlock, RedLeaves and GlowColoredBlockType take shorter argument lists
		/// ending in a single bool after the two floats. The long BlockType form ends in six bools,
		/// so argument positions line up across constructors only up to the floats.
		/// </summary>
		public static readonly BlockType Snow = new SnowBlock("Snow", true, false, true, false, false, true, null, (byte)0, (short)7, -1, -1, -1, -1, -1, -1, null, 2, 10, 1, 10, 10, BlockType.DigSound.Snow, true, true, BlockType.Shape.Cube, true, 0, 0f, 0f, true);

		/// <summary>
		/// The bark entries pass -1 for the first texture slot and fill the next six slots, where
		/// the single-texture entries use the first slot and leave the six at -1. Both layouts
		/// appear throughout the catalogue.
		/// </summary>
		public static readonly BlockType Bark = new ColoredBlockType("Bark", true, false, true, false, false, true, null, (byte)0, -1, 10, 10, 9, 9, 9, 9, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, true, false, BlockType.Shape.Cube, true, 0, 0.5f, 0.7f, false, false, false, true, false);

		/// <summary>
		/// Uses the bark layout: -1, then 10 and 10, then 69 in the four remaining slots. Unlike
		/// Bark's 0.5 and 0.7 floats, it passes 0f and 0f. Id 165, last of the space group.
		/// </summary>
		public static readonly BlockType SpaceBark = new ColoredBlockType("Space Bark", true, false, true, false, false, true, null, (byte)0, -1, 10, 10, 69, 69, 69, 69, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// A plain BlockType carrying the (10, 10, 0, 0) light in the second BlockLight? slot. In
		/// the six trailing bools only the fourth is true. Id 202.
		/// </summary>
		public static readonly BlockType Amber = new BlockType("Amber", true, false, true, false, false, true, null, (byte)0, 70, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(10, 10, 0, 0)), 2, 15, 13, 8, 7, BlockType.DigSound.Dirt, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false, false);

		/// <summary>
		/// Identical to Amber except for the name and texture 76. It sits at position 223, so the
		/// two amber kinds are 21 ids apart.
		/// </summary>
		public static readonly BlockType AmberBricks = new BlockType("Amber Bricks", true, false, true, false, false, true, null, (byte)0, 76, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(10, 10, 0, 0)), 2, 15, 13, 8, 7, BlockType.DigSound.Dirt, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false, false);

		/// <summary>
		/// MiracleStone passes an empty BlockLight? in the slot where Amber and AmberBricks pass a
		/// value. It therefore has a null light there, not the amber light.
		/// </summary>
		public static readonly BlockType MiracleStone = new BlockType("Miracle Stone", true, false, true, false, false, true, null, (byte)0, 77, -1, -1, -1, -1, -1, -1, new BlockLight?(), 2, 15, 13, 8, 7, BlockType.DigSound.Dirt, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false, false);

		/// <summary>
		/// Matches YellowCoral in every argument except the name and texture 75 (YellowCoral passes
		/// 51). Position 225 gives id 225.
		/// </summary>
		public static readonly BlockType FrozenCoral = new ColoredBlockType("Frozen Coral", true, false, true, false, false, true, null, (byte)0, 75, -1, -1, -1, -1, -1, -1, null, 2, 6, 12, 12, 4, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// The field is CocoBark but the lookup name is "Palm Bark". Bark layout with 14 in the
		/// side slots and floats 0.6 and 0.6. Id 14.
		/// </summary>
		public static readonly BlockType CocoBark = new ColoredBlockType("Palm Bark", true, false, true, false, false, true, null, (byte)0, -1, 10, 10, 14, 14, 14, 14, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, true, false, BlockType.Shape.Cube, true, 0, 0.6f, 0.6f, false, false, false, true, false);

		/// <summary>
		/// Leaves and SnowLeaves pass the same texture short, 0, and differ only in name and in one
		/// float (0.6 against 0.3).
		/// </summary>
		public static readonly BlockType Leaves = new TrColoredBlockType("Leaves", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)0, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0.6f, 0f, false, true, false);

		/// <summary>
		/// The field is CocoLeaves but the lookup name is "Palm Leaves", so GetByName must use the
		/// display name. Texture 18, first float 0.7, id 16.
		/// </summary>
		public static readonly BlockType CocoLeaves = new TrColoredBlockType("Palm Leaves", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)18, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0.7f, 0f, false, true, false);

		/// <summary>
		/// Shares texture 0 with Leaves. Only the name and the 0.3 float distinguish the two.
		/// </summary>
		public static readonly BlockType SnowLeaves = new TrColoredBlockType("Snow Leaves", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)0, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0.3f, 0f, false, true, false);

		/// <summary>
		/// Passes 0.5 as the first float, like JungleLeaves, where most other leaves pass 0.6 or
		/// 0.7. Texture 17, id 46.
		/// </summary>
		public static readonly BlockType PineLeaves = new TrColoredBlockType("Pine Leaves", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)17, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0.5f, 0f, false, true, false);

		/// <summary>
		/// A plain BlockType that still passes the leaf light (15, 3, 15, 6) and (byte)2 like the
		/// TrColoredBlockType leaves. Texture short 4 and first float 0.3. Position 36 gives id 36.
		/// </summary>
		public static readonly BlockType Apple = new BlockType("Apple", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)4, -1, -1, -1, -1, -1, -1, null, 2, 5, 5, 5, 5, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0.3f, 0f, false, false, false, true, false, false);

		/// <summary>
		/// Uses the Wood dig sound and a first float of 0.15, unlike the Grass-sounding Apple
		/// beside it. Id 37, right after Apple.
		/// </summary>
		public static readonly BlockType CocoBean = new BlockType("Coco Bean", true, false, true, false, false, true, null, (byte)0, (short)6, -1, -1, -1, -1, -1, -1, null, 2, 5, 5, 5, 5, BlockType.DigSound.Wood, true, false, BlockType.Shape.Cube, true, 0, 0.15f, 0f, false, false, false, true, false, false);

        /// <summary>
        /// As with YellowFlower, new binds Nest to the type, not to this field of the same name.
        /// Position 38 gives id 38.
        /// </summary>
        public static readonly BlockType Nest = new Nest("Nest");

        /// <summary>
        /// Texture 22, first float 0.7, otherwise the standard TrColoredBlockType leaf arguments.
        /// Id 43, immediately before BirchBark at 44.
        /// </summary>
        public static readonly BlockType BirchLeaves = new TrColoredBlockType("Birch Leaves", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)22, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0.7f, 0f, false, true, false);

		/// <summary>
		/// Bark layout with 11 in the four side slots. Floats 0.6 and 0f, where Bark passes 0.5 and
		/// 0.7. Id 44.
		/// </summary>
		public static readonly BlockType BirchBark = new ColoredBlockType("Birch Bark", true, false, true, false, false, true, null, (byte)0, -1, 10, 10, 11, 11, 11, 11, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, true, false, BlockType.Shape.Cube, true, 0, 0.6f, 0f, false, false, false, true, false);

		/// <summary>
		/// Texture short 15, the same number ForgottenLeaves passes through the plain BlockType
		/// constructor. Id 45.
		/// </summary>
		public static readonly BlockType BaobabLeaves = new TrColoredBlockType("Baobab Leaves", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)15, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0.6f, 0f, false, true, false);

        /// <summary>
        /// Built from DesertBirdSpawner, not from AntiqueSpawnerBlock like the four entries named
        /// spawner below. The type name again wins over the field name after new. Id 52.
        /// </summary>
        public static readonly BlockType DesertBirdSpawner = new DesertBirdSpawner("Desert Bird Spawner");
		/// <summary>
		/// OakLeaves and SkyLeaves both pass texture short 14. SkyLeaves is built by the plain
		/// BlockType constructor instead, so everything after the texture arguments follows the
		/// longer signature.
		/// </summary>
		public static readonly BlockType OakLeaves = new TrColoredBlockType("Oak Leaves", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)14, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0.6f, 0f, false, true, false);

		/// <summary>
		/// Texture 34 and first float 0.5. Id 53, followed in the array by the two jungle bush
		/// entries and JungleFlower.
		/// </summary>
		public static readonly BlockType JungleLeaves = new TrColoredBlockType("Jungle Leaves", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)34, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0.5f, 0f, false, true, false);

		/// <summary>
		/// Texture 37, first float 0.6. Position 58 gives id 58, just after Iron at 57.
		/// </summary>
		public static readonly BlockType PoplarLeaves = new TrColoredBlockType("Poplar Leaves", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)37, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 0.6f, 0f, false, true, false);


		//GEMSTONE
		public static readonly BlockType Gold = new BlockType("Gold Ore", true, false, true, false, false, true, null, (byte)0, 5, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(15, 15, 0, 0)), 2, 8, 20, 20, 15, BlockType.DigSound.Iron, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false, false);

		/// <summary>
		/// The second light is (0, 12, 0, 0), the same value CrystalBlockGreen passes. Klorium and
		/// Cryptonite use 10 and 15 in that component. Glass dig sound, id 17.
		/// </summary>
		public static readonly BlockType GreenFluorite = new BlockType("Green Fluorite", true, false, true, false, false, true, null, (byte)0, 13, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(0, 12, 0, 0)), 2, 7, 20, 20, 15, BlockType.DigSound.Glass, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false, false);

		/// <summary>
		/// Its (0, 0, 12, 0) second light matches CrystalBlockBlue's. Id 18.
		/// </summary>
		public static readonly BlockType BlueCrystals = new BlockType("Blue Crystals", true, false, true, false, false, true, null, (byte)0, 12, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(0, 0, 12, 0)), 2, 7, 20, 20, 15, BlockType.DigSound.Glass, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false, false);

		/// <summary>
		/// Its (12, 0, 0, 0) second light matches CrystalBlockRed's. Id 19, just before
		/// CrystalBlockBlue at 20.
		/// </summary>
		public static readonly BlockType RedCrystals = new BlockType("Red Crystals", true, false, true, false, false, true, null, (byte)0, 18, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(12, 0, 0, 0)), 2, 7, 20, 20, 15, BlockType.DigSound.Glass, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false, false);

		//CRYSTAL BLOCKS
		public static readonly BlockType CrystalBlockBlue = new BlockType("Crystal Block Blue", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 15, 0, 15)), (byte)2, 11, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(0, 0, 12, 0)), 2, 10, 20, 20, 5, BlockType.DigSound.Glass, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false, false);

		/// <summary>
		/// In each coloured crystal block, the first light zeroes one component and the second
		/// light sets that same component to 12. Here both use the second component: (15, 0, 15,
		/// 15) and (0, 12, 0, 0). Id 62.
		/// </summary>
		public static readonly BlockType CrystalBlockGreen = new BlockType("Crystal Block Green", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 0, 15, 15)), (byte)2, 10, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(0, 12, 0, 0)), 2, 10, 20, 20, 5, BlockType.DigSound.Glass, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false, false);

		/// <summary>
		/// Follows the same pattern on the first component: (0, 15, 15, 15) and (12, 0, 0, 0). Id
		/// 86, far from the blue and green blocks at 20 and 62.
		/// </summary>
		public static readonly BlockType CrystalBlockRed = new BlockType("Crystal Block Red", true, false, true, false, false, true, new BlockLight?(new BlockLight(0, 15, 15, 15)), (byte)2, 12, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(12, 0, 0, 0)), 2, 10, 20, 20, 5, BlockType.DigSound.Glass, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false, false);

		/// <summary>
		/// Breaks the pattern of the other three: its first light is (13, 13, 13, 13) and its
		/// second is (5, 5, 5, 0), the same value Iron Ore passes. Id 100.
		/// </summary>
		public static readonly BlockType CrystalBlockBlack = new BlockType("Crystal Block Black", true, false, true, false, false, true, new BlockLight?(new BlockLight(13, 13, 13, 13)), (byte)2, 42, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(5, 5, 5, 0)), 2, 10, 20, 20, 5, BlockType.DigSound.Glass, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false, false);

		/// <summary>
		/// The only ore here with non-zero floats, 0.9 and 0.5. It carries a (12, 0, 12, 0) second
		/// light. Id 21.
		/// </summary>
		public static readonly BlockType CoalOre = new BlockType("Coal Ore", true, false, true, false, false, true, null, (byte)0, 21, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(12, 0, 12, 0)), 2, 6, 20, 20, 10, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0.9f, 0.5f, false, false, false, true, false, false);

		/// <summary>
		/// LavaBlock takes only a name. Position 22 gives id 22.
		/// </summary>
		public static readonly BlockType Lava = new LavaBlock("Lava");

		/// <summary>
		/// RedLeaves takes the shorter argument list despite its name, and its dig sound is Stone,
		/// unlike the other leaves.
		/// </summary>
		public static readonly BlockType RedLeaves = new RedLeaves("Red Leaves", true, false, true, false, false, true, new BlockLight?(new BlockLight(8, 7, 6, 15)), (byte)0, (short)24, -1, -1, -1, -1, -1, -1, null, 2, 18, 35, 35, 12, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 1f, 1f, true);

		/// <summary>
		/// Texture 19 is passed as an untyped int. It shares the four ints 8, 22, 22, 6 with no
		/// other entry in this file. Id 24.
		/// </summary>
		public static readonly BlockType DevilRock = new ColoredBlockType("Devil Rock", true, false, true, false, false, true, null, (byte)0, 19, -1, -1, -1, -1, -1, -1, null, 2, 8, 22, 22, 6, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// The 0.7 and 0.3 floats here recur in ClearPlank, BirchPlank, CraftTable and
		/// ColoringBlock. PalmPlank passes 0.8 first. Id 25.
		/// </summary>
		public static readonly BlockType Plank = new ColoredBlockType("Plank", true, false, true, false, false, true, null, (byte)0, 22, -1, -1, -1, -1, -1, -1, null, 2, 14, 14, 4, 14, BlockType.DigSound.Wood, true, false, BlockType.Shape.Cube, true, 0, 0.7f, 0.3f, false, false, false, true, false);

		/// <summary>
		/// Same arguments as DevilBricks and PavingStone apart from the name and texture (23, 26
		/// and 53). Id 26.
		/// </summary>
		public static readonly BlockType Bricks = new ColoredBlockType("Bricks", true, false, true, false, false, true, null, (byte)0, 23, -1, -1, -1, -1, -1, -1, null, 2, 10, 13, 13, 4, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// A TrColoredBlockType using the bark-style layout: -1, then 9 and 9, then 1 in four
		/// slots. It has a null first light and true as the second bool after the dig sound. Id 27.
		/// </summary>
		public static readonly BlockType Cactus = new TrColoredBlockType("Cactus", true, false, true, false, false, true, null, (byte)2, -1, 9, 9, 1, 1, 1, 1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, true, BlockType.Shape.Cube, true, 0, 0.2f, 0.3f, false, true, false);

		/// <summary>
		/// TntBlock takes only a name. Position 28 gives id 28.
		/// </summary>
		public static readonly BlockType TNT = new TntBlock("TNT");

		/// <summary>
		/// The short GlowColoredBlockType form. Its light (15, 15, 0, 0) matches Gold Ore and
		/// Candle, with 74 in the top slots and 29 on the sides. Id 29.
		/// </summary>
		public static readonly BlockType Torch = new GlowColoredBlockType("Torch", true, false, true, false, false, true, null, (byte)0, -1, 74, 74, 29, 29, 29, 29, new BlockLight?(new BlockLight(15, 15, 0, 0)), 2, 10, 10, 3, 10, BlockType.DigSound.Wood, true, false, BlockType.Shape.Cube, true, 0, 0.7f, 0f, true);

		/// <summary>
		/// Unlike the other ores, it passes null as the second light. Glass dig sound, id 30.
		/// </summary>
		public static readonly BlockType SulphureOre = new BlockType("Sulphure Ore", true, false, true, false, false, true, null, (byte)0, 31, -1, -1, -1, -1, -1, -1, null, 2, 8, 23, 23, 13, BlockType.DigSound.Glass, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false, false);

		/// <summary>
		/// Pairs the TRANSPARENT first light with (byte)2. GreenCoral and IceBricks pair
		/// TRANSPARENT with (byte)0. Texture 32, id 31.
		/// </summary>
		public static readonly BlockType Glass = new TrColoredBlockType("Glass", true, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)2, (short)32, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Glass, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, true, false);

		/// <summary>
		/// Same form as Glass but with texture 40, the Wood dig sound and the four ints 7, 7, 3, 7.
		/// Id 101.
		/// </summary>
		public static readonly BlockType Window = new TrColoredBlockType("Window", true, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)2, (short)40, -1, -1, -1, -1, -1, -1, null, 2, 7, 7, 3, 7, BlockType.DigSound.Wood, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, true, false);

		/// <summary>
		/// IceBlock uses the short form ending in one bool. The Ice dig sound appears only here and
		/// on IceBricks. Id 51.
		/// </summary>
		public static readonly BlockType Ice = new IceBlock("Ice", true, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)2, (short)20, -1, -1, -1, -1, -1, -1, null, 2, 4, 4, 4, 4, BlockType.DigSound.Ice, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, true);

		/// <summary>
		/// AnimalSpawner, MonsterSpawner, SwampSpawner and AntiqueSpawner are all built from
		/// AntiqueSpawnerBlock and differ only by name. Code that tells them apart must use the
		/// instance or id, not the runtime type.
		/// </summary>
		public static readonly BlockType AnimalSpawner = new AntiqueSpawnerBlock("Animal Spawner");

		/// <summary>
		/// Position 33, one after AnimalSpawner's 32, gives id 33.
		/// </summary>
		public static readonly BlockType MonsterSpawner = new AntiqueSpawnerBlock("Monster Spawner");

		/// <summary>
		/// Only this constructor takes two extra ints after the name. Their meaning lies inside
		/// WaterLiliBlock.
		/// </summary>
		public static readonly BlockType DuckSpawner = new WaterLiliBlock("Duck Spawner", 21, 2);

		/// <summary>
		/// Built from the SpiderWeb class, named like the field. Position 34 gives id 34.
		/// </summary>
		public static readonly BlockType SpiderWeb = new SpiderWeb("Spider Web");

		/// <summary>
		/// Single-texture coral with the Stone dig sound and the four ints 6, 12, 12, 4, the same
		/// values FrozenCoral passes. Id 40.
		/// </summary>
		public static readonly BlockType YellowCoral = new ColoredBlockType("Yellow Coral", true, false, true, false, false, true, null, (byte)0, 51, -1, -1, -1, -1, -1, -1, null, 2, 6, 12, 12, 4, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Passes BlockLight.TRANSPARENT in the first light slot with (byte)0. YellowCoral passes
		/// null there. Texture 78, id 41.
		/// </summary>
		public static readonly BlockType GreenCoral = new ColoredBlockType("Green Coral", true, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, 78, -1, -1, -1, -1, -1, -1, null, 2, 6, 12, 12, 4, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Passes true as its second bool, where every other entry in this file passes false. The
		/// four ints are 2, 2, 2, 2. Id 42.
		/// </summary>
		public static readonly BlockType SeaGrass = new TrColoredBlockType("Sea Grass", false, true, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)8, -1, -1, -1, -1, -1, -1, null, 2, 2, 2, 2, 2, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false);

		/// <summary>
		/// SwampBlock takes only a name. Position 48 gives id 48.
		/// </summary>
		public static readonly BlockType Swamp = new SwampBlock("Swamp");

		/// <summary>
		/// AcidBlock takes only a name. It sits among the plant entries in the array, so its id is
		/// 108, between BirchPlant and PalmPlant.
		/// </summary>
		public static readonly BlockType Acid = new AcidBlock("Acid");

		/// <summary>
		/// The third AntiqueSpawnerBlock instance. Position 50 gives id 50, just after Teleporter.
		/// </summary>
		public static readonly BlockType SwampSpawner = new AntiqueSpawnerBlock("Swamp Spawner");

		/// <summary>
		/// Texture 53 with the same trailing arguments as Bricks. Position 209 gives id 209.
		/// </summary>
		public static readonly BlockType PavingStone = new ColoredBlockType("Paving Stone", true, false, true, false, false, true, null, (byte)0, 53, -1, -1, -1, -1, -1, -1, null, 2, 10, 13, 13, 4, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Shares the four ints 10, 23, 23, 5 and the Iron dig sound with IronBlock. Texture 54, id
		/// 212.
		/// </summary>
		public static readonly BlockType MetalTile = new ColoredBlockType("Metal Tile", true, false, true, false, false, true, null, (byte)0, 54, -1, -1, -1, -1, -1, -1, null, 2, 10, 23, 23, 5, BlockType.DigSound.Iron, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Model-shaped entries carry a number after Shape.Model and true, for example 67 here, 2
		/// for Teleporter and 62, 63 and 64 for the simpler doors. Within this catalogue each model
		/// entry has its own value except the 0 used by Wood Door.
		/// </summary>
		public static readonly BlockType Bed = new BlockType("Bed", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 13, 13, 3, 13, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 67, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 2, with the Stone dig sound and the four ints 10, 13, 13, 5. Id 49.
		/// </summary>
		public static readonly BlockType Teleporter = new BlockType("Teleporter", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 13, 13, 5, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 2, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// The field is Iron but the lookup name is "Iron Ore", distinct from IronBlock's "Iron
		/// Block". Position 57 gives id 57.
		/// </summary>
		public static readonly BlockType Iron = new BlockType("Iron Ore", true, false, true, false, false, true, null, (byte)0, 33, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(5, 5, 5, 0)), 2, 7, 23, 23, 13, BlockType.DigSound.Iron, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false, false);

		/// <summary>
		/// Identical to SwampStone apart from the name and texture, 34 against 35. The two sit next
		/// to each other as ids 59 and 60.
		/// </summary>
		public static readonly BlockType ClearStone = new ColoredBlockType("Clear Stone", true, false, true, false, false, true, null, (byte)0, 34, -1, -1, -1, -1, -1, -1, null, 2, 12, 22, 22, 5, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Texture 35, otherwise the same arguments as ClearStone. Id 60.
		/// </summary>
		public static readonly BlockType SwampStone = new ColoredBlockType("Swamp Stone", true, false, true, false, false, true, null, (byte)0, 35, -1, -1, -1, -1, -1, -1, null, 2, 12, 22, 22, 5, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Bark-style layout with 30 in the top slots and 36 on the sides. Floats 0.7 and 0.5. Id
		/// 61.
		/// </summary>
		public static readonly BlockType BookShelf = new ColoredBlockType("Book Shelf", true, false, true, false, false, true, null, (byte)0, -1, 30, 30, 36, 36, 36, 36, null, 2, 13, 13, 3, 13, BlockType.DigSound.Wood, true, false, BlockType.Shape.Cube, true, 0, 0.7f, 0.5f, false, false, false, true, false);

		/// <summary>
		/// The only entry in this file with the Sand dig sound. The four ints are 13, 7, 13, 3. Id
		/// 63.
		/// </summary>
		public static readonly BlockType SandStone = new ColoredBlockType("Sand Stone", true, false, true, false, false, true, null, (byte)0, 38, -1, -1, -1, -1, -1, -1, null, 2, 13, 7, 13, 3, BlockType.DigSound.Sand, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Second light (0, 0, 5, 0). Position 64 gives id 64.
		/// </summary>
		public static readonly BlockType Unobtainium = new BlockType("Unobtainium", true, false, true, false, false, true, null, (byte)0, 39, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(0, 0, 5, 0)), 2, 12, 33, 33, 23, BlockType.DigSound.Iron, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false, false);

		/// <summary>
		/// Also built from ForgottenSod. Its lookup name "Forgotten Grass" keeps it apart from
		/// Sod's "Grass" in byName. Id 65.
		/// </summary>
		public static readonly BlockType ForgottenGrass = new ForgottenSod("Forgotten Grass");

		/// <summary>
		/// Texture 41, light (0, 15, 0, 0). It comes before Klorium in the array, so its id is 66
		/// and Klorium's is 67.
		/// </summary>
		public static readonly BlockType Cryptonite = new BlockType("Cryptonite", true, false, true, false, false, true, null, (byte)0, 41, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(0, 15, 0, 0)), 2, 14, 33, 33, 23, BlockType.DigSound.Glass, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false, false);

		/// <summary>
		/// Texture 40, light (0, 10, 0, 0), the same light AcidGrass passes. Id 67.
		/// </summary>
		public static readonly BlockType Klorium = new BlockType("Klorium", true, false, true, false, false, true, null, (byte)0, 40, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(0, 10, 0, 0)), 2, 12, 33, 33, 22, BlockType.DigSound.Glass, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false, false);

		/// <summary>
		/// The only entry in this file using DigSound.None. Its three trailing bools are true,
		/// false, true. Id 68.
		/// </summary>
		public static readonly BlockType Clouds = new TrColoredBlockType("Clouds", false, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)38, -1, -1, -1, -1, -1, -1, null, 2, 2, 2, 2, 2, BlockType.DigSound.None, false, false, BlockType.Shape.Cube, true, 0, 0f, 0f, true, false, true);

		/// <summary>
		/// A plain BlockType with the leaf light and (byte)2, and all six trailing bools false.
		/// Texture short 14, id 69.
		/// </summary>
		public static readonly BlockType SkyLeaves = new BlockType("Sky Leaves", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)14, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cube, true, 0, 0.7f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// The same form as SkyLeaves but with texture 15. Id 70.
		/// </summary>
		public static readonly BlockType ForgottenLeaves = new BlockType("Forgotten Leaves", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)15, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cube, true, 0, 0.7f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// A TrColoredBlockType whose three trailing bools are all false, where most leaf entries
		/// pass false, true, false. Id 71.
		/// </summary>
		public static readonly BlockType ForgottenBushes = new TrColoredBlockType("Forgotten Bushes", false, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)25, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cube, true, 0, 0.7f, 0f, false, false, false);

		/// <summary>
		/// Uses the leaf light (15, 3, 15, 6) rather than the TRANSPARENT light of Glass and
		/// Window. The four ints are 8, 8, 2, 8. Id 73.
		/// </summary>
		public static readonly BlockType WoodWindow = new TrColoredBlockType("Wood Window", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)28, -1, -1, -1, -1, -1, -1, null, 2, 8, 8, 2, 8, BlockType.DigSound.Wood, false, false, BlockType.Shape.Cube, true, 0, 0.2f, 0f, false, false, false);

		/// <summary>
		/// A ColoredBlockType whose last two bools are false, false, as in Watermelon, where most
		/// ColoredBlockType entries end true, false. Id 74.
		/// </summary>
		public static readonly BlockType Pumpkin = new ColoredBlockType("Pumpkin", true, false, true, false, false, true, null, (byte)0, -1, 44, 44, 45, 45, 45, 45, null, 2, 2, 2, 2, 2, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cube, true, 0, 0.2f, 0f, false, false, false, false, false);

		/// <summary>
		/// Same textures as Pumpkin except that the fifth of the six side slots is 43 instead of
		/// 45. Its light (6, 6, 3, 3) matches WallTorch. Id 75.
		/// </summary>
		public static readonly BlockType PumpkinHead = new GlowColoredBlockType("Pumpkin Head", true, false, true, false, false, true, null, (byte)0, -1, 44, 44, 45, 45, 43, 45, new BlockLight?(new BlockLight(6, 6, 3, 3)), 2, 2, 2, 2, 2, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cube, true, 0, 0.2f, 0f, false);

		/// <summary>
		/// Texture 46 with the ForgottenStone trailing arguments. Id 76.
		/// </summary>
		public static readonly BlockType ForgottenStoneOld = new ColoredBlockType("Forgotten Stone Old", true, false, true, false, false, true, null, (byte)0, 46, -1, -1, -1, -1, -1, -1, null, 2, 10, 16, 16, 5, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Texture 48. Position 77 gives id 77.
		/// </summary>
		public static readonly BlockType ForgottenStone = new ColoredBlockType("Forgotten Stone", true, false, true, false, false, true, null, (byte)0, 48, -1, -1, -1, -1, -1, -1, null, 2, 10, 16, 16, 5, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Bark-style layout with 49 on top and 47 on the four sides. Id 78.
		/// </summary>
		public static readonly BlockType ForgottenStoneAntique = new ColoredBlockType("Forgotten Stone Antique", true, false, true, false, false, true, null, (byte)0, -1, 49, 49, 47, 47, 47, 47, null, 2, 10, 16, 16, 5, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Single texture 49, the same number used in the top slots of ForgottenStoneAntique,
		/// Furnace and Cauldron. Position 227 gives id 227.
		/// </summary>
		public static readonly BlockType Concrete = new ColoredBlockType("Concrete", true, false, true, false, false, true, null, (byte)0, 49, -1, -1, -1, -1, -1, -1, null, 2, 10, 16, 16, 5, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// The fourth AntiqueSpawnerBlock. Position 79 gives id 79.
		/// </summary>
		public static readonly BlockType AntiqueSpawner = new AntiqueSpawnerBlock("Antique Spawner");

		/// <summary>
		/// Uses the Iron dig sound and all-false trailing bools. Texture 13, id 80.
		/// </summary>
		public static readonly BlockType AntiqueWindow = new TrColoredBlockType("Antique Window", true, false, true, false, false, true, new BlockLight?(new BlockLight(15, 3, 15, 6)), (byte)2, (short)13, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Iron, false, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false);

		/// <summary>
		/// The two slots after -1 differ here, 55 then 30, with 56 in the remaining four. Id 81.
		/// </summary>
		public static readonly BlockType CraftTable = new ColoredBlockType("Craft Table", true, false, true, false, false, true, null, (byte)0, -1, 55, 30, 56, 56, 56, 56, null, 2, 5, 5, 2, 5, BlockType.DigSound.Wood, true, false, BlockType.Shape.Cube, true, 0, 0.7f, 0.3f, false, false, false, true, false);

		/// <summary>
		/// Texture 58, floats 0.7 and 0.3. Id 82.
		/// </summary>
		public static readonly BlockType ClearPlank = new ColoredBlockType("Clear Plank", true, false, true, false, false, true, null, (byte)0, 58, -1, -1, -1, -1, -1, -1, null, 2, 8, 8, 3, 8, BlockType.DigSound.Wood, true, false, BlockType.Shape.Cube, true, 0, 0.7f, 0.3f, false, false, false, true, false);

		/// <summary>
		/// Top slots 60, sides 59, floats 0.1 and 0.2, and trailing bools all false. Id 83.
		/// </summary>
		public static readonly BlockType Watermelon = new ColoredBlockType("Watermelon", true, false, true, false, false, true, null, (byte)0, -1, 60, 60, 59, 59, 59, 59, null, 2, 2, 2, 2, 2, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cube, true, 0, 0.1f, 0.2f, false, false, false, false, false);

		/// <summary>
		/// Texture 61, the same arguments as ClearPlank otherwise. Id 84.
		/// </summary>
		public static readonly BlockType BirchPlank = new ColoredBlockType("Birch Plank", true, false, true, false, false, true, null, (byte)0, 61, -1, -1, -1, -1, -1, -1, null, 2, 8, 8, 3, 8, BlockType.DigSound.Wood, true, false, BlockType.Shape.Cube, true, 0, 0.7f, 0.3f, false, false, false, true, false);

		/// <summary>
		/// Differs from the other planks only in texture 62 and a first float of 0.8. Id 85.
		/// </summary>
		public static readonly BlockType PalmPlank = new ColoredBlockType("Palm Plank", true, false, true, false, false, true, null, (byte)0, 62, -1, -1, -1, -1, -1, -1, null, 2, 8, 8, 3, 8, BlockType.DigSound.Wood, true, false, BlockType.Shape.Cube, true, 0, 0.8f, 0.3f, false, false, false, true, false);

		/// <summary>
		/// A plain BlockType with a null first light but (byte)2, the Dirt dig sound and floats 0.7
		/// and 0.7. Id 93.
		/// </summary>
		public static readonly BlockType Paraffin = new BlockType("Paraffin", true, false, true, false, false, true, null, (byte)2, 43, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Dirt, false, false, BlockType.Shape.Cube, true, 0, 0.7f, 0.7f, false, false, false, false, false, false);

		/// <summary>
		/// Texture 15 with the four ints 10, 23, 23, 5. Id 116.
		/// </summary>
		public static readonly BlockType IronBlock = new ColoredBlockType("Iron Block", true, false, true, false, false, true, null, (byte)0, 15, -1, -1, -1, -1, -1, -1, null, 2, 10, 23, 23, 5, BlockType.DigSound.Iron, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// The four ints 15, 33, 33, 7 are higher than IronBlock's. Id 117.
		/// </summary>
		public static readonly BlockType GoldBlock = new ColoredBlockType("Gold Block", true, false, true, false, false, true, null, (byte)0, 37, -1, -1, -1, -1, -1, -1, null, 2, 15, 33, 33, 7, BlockType.DigSound.Iron, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Its five trailing bools are false, true, true, true, false. Most ColoredBlockType
		/// entries pass false, false, false, true, false. Id 121.
		/// </summary>
		public static readonly BlockType Generator = new ColoredBlockType("Generator", true, false, true, false, false, true, null, (byte)0, 63, -1, -1, -1, -1, -1, -1, null, 2, 10, 23, 23, 3, BlockType.DigSound.Iron, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, true, true, true, false);

		/// <summary>
		/// Identical to Cauldron apart from the name and the side texture, 17 against 25. Id 135.
		/// </summary>
		public static readonly BlockType Furnace = new ColoredBlockType("Furnace", true, false, true, false, false, true, null, (byte)0, -1, 49, 49, 17, 17, 17, 17, null, 2, 10, 23, 23, 3, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Side texture 25. Position 136 gives id 136, next to Furnace.
		/// </summary>
		public static readonly BlockType Cauldron = new ColoredBlockType("Cauldron", true, false, true, false, false, true, null, (byte)0, -1, 49, 49, 25, 25, 25, 25, null, 2, 10, 23, 23, 3, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Bark-style layout with 42 in the first top slot and 30 everywhere else. Id 137.
		/// </summary>
		public static readonly BlockType ColoringBlock = new ColoredBlockType("Coloring Block", true, false, true, false, false, true, null, (byte)0, -1, 42, 30, 30, 30, 30, 30, null, 2, 7, 7, 2, 7, BlockType.DigSound.Wood, true, false, BlockType.Shape.Cube, true, 0, 0.7f, 0.3f, false, false, false, true, false);

		/// <summary>
		/// Texture 16, which the three pillar entries use in their top slots. Id 138.
		/// </summary>
		public static readonly BlockType MarbleBlock = new ColoredBlockType("Marble Block", true, false, true, false, false, true, null, (byte)0, 16, -1, -1, -1, -1, -1, -1, null, 2, 13, 25, 17, 7, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Pillar, PillarTop and PillarBottom differ only in the side texture: 72, 73 and 71. Id
		/// 221.
		/// </summary>
		public static readonly BlockType Pillar = new ColoredBlockType("Pillar", true, false, true, false, false, true, null, (byte)0, -1, 16, 16, 72, 72, 72, 72, null, 2, 13, 25, 17, 7, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Side texture 73. Id 222, after Pillar in the array.
		/// </summary>
		public static readonly BlockType PillarTop = new ColoredBlockType("Pillar Top", true, false, true, false, false, true, null, (byte)0, -1, 16, 16, 73, 73, 73, 73, null, 2, 13, 25, 17, 7, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Listed first of the three pillars in the array, so its id is 220, before Pillar's 221
		/// and PillarTop's 222.
		/// </summary>
		public static readonly BlockType PillarBottom = new ColoredBlockType("Pillar Bottom", true, false, true, false, false, true, null, (byte)0, -1, 16, 16, 71, 71, 71, 71, null, 2, 13, 25, 17, 7, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// The four ints 23, 35, 27, 17 are the largest set among the stones here. Id 142.
		/// </summary>
		public static readonly BlockType Granite = new ColoredBlockType("Granite", true, false, true, false, false, true, null, (byte)0, 32, -1, -1, -1, -1, -1, -1, null, 2, 23, 35, 27, 17, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Texture 26, otherwise identical to Bricks. Id 143.
		/// </summary>
		public static readonly BlockType DevilBricks = new ColoredBlockType("Devil Bricks", true, false, true, false, false, true, null, (byte)0, 26, -1, -1, -1, -1, -1, -1, null, 2, 10, 13, 13, 4, BlockType.DigSound.Stone, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Floats 1 and 0.7, the same pair Candle passes. Id 144.
		/// </summary>
		public static readonly BlockType Carpet = new ColoredBlockType("Carpet", true, false, true, false, false, true, null, (byte)0, 52, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, true, false, BlockType.Shape.Cube, true, 0, 1f, 0.7f, false, false, false, true, false);

		/// <summary>
		/// A ColoredBlockType with the TRANSPARENT first light and (byte)0, plus the Ice dig sound.
		/// Id 145.
		/// </summary>
		public static readonly BlockType IceBricks = new ColoredBlockType("Ice Bricks", true, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, 20, -1, -1, -1, -1, -1, -1, null, 2, 10, 13, 13, 4, BlockType.DigSound.Ice, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Texture 6 is passed as an int without a short cast. TRANSPARENT light with (byte)2 and
		/// all-false trailing bools. Id 146.
		/// </summary>
		public static readonly BlockType SkullsBlock = new TrColoredBlockType("Skulls Block", true, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)2, 6, -1, -1, -1, -1, -1, -1, null, 2, 5, 5, 5, 3, BlockType.DigSound.Wood, false, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false);

		/// <summary>
		/// The four ints 13, 27, 22, 7 with the Iron dig sound. Id 139.
		/// </summary>
		public static readonly BlockType Anvil = new ColoredBlockType("Anvil", true, false, true, false, false, true, null, (byte)0, 57, -1, -1, -1, -1, -1, -1, null, 2, 13, 27, 22, 7, BlockType.DigSound.Iron, true, false, BlockType.Shape.Cube, true, 0, 0f, 0f, false, false, false, true, false);

		/// <summary>
		/// Wood Door passes 0 in the slot where every other Model entry passes a distinct non-zero
		/// number. That 0 is also the value all Cube and Cross entries pass.
		/// </summary>
		public static readonly BlockType DoorBlock = new BlockType("Wood Door", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 13, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 0, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 62. Otherwise the same arguments as Wood Door. Id 204.
		/// </summary>
		public static readonly BlockType SimpleDoorBlock = new BlockType("Simple Wood Door", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 13, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 62, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Identical to MetalDoor apart from the name and the model number, 63 against 64. Id 205.
		/// </summary>
		public static readonly BlockType MetalLatticeDoor = new BlockType("Metal Lattice Door", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Iron, false, false, BlockType.Shape.Model, true, 63, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 64. Id 206.
		/// </summary>
		public static readonly BlockType MetalDoor = new BlockType("Metal Door", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Iron, false, false, BlockType.Shape.Model, true, 64, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Candle passes 3 without a byte cast, as the cross-shaped plants do with (byte)3. Its
		/// textures go into the fourth and fifth slots, like the plants, with the other slots left
		/// at -1.
		/// </summary>
		public static readonly BlockType Candle = new GlowBlockType("Candle", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), 3, -1, -1, 47, 47, -1, -1, new BlockLight?(new BlockLight(15, 15, 0, 0)), 2, 2, 2, 2, 2, BlockType.DigSound.Wood, true, false, BlockType.Shape.Cross, true, 0, 1f, 0.7f, false);

		/// <summary>
		/// Model number 5. Like the other gates, it passes false as the bool after the dig sound,
		/// where fences pass true. Id 99.
		/// </summary>
		public static readonly BlockType FenceGate = new BlockType("Fence Gate", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 13, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 5, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// A cross-shaped entry whose four ints are 4, 1, 4, 10, where the tree and flower plants
		/// pass 1, 1, 1, 1. Id 92.
		/// </summary>
		public static readonly BlockType Grass3D = new BlockType("Grass 3D", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 55, 55, -1, -1, null, 2, 4, 1, 4, 10, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0f, true, false, false, false, false, false);

		/// <summary>
		/// Model number 6. Id 94.
		/// </summary>
		public static readonly BlockType Ladder = new BlockType("Ladder", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 6, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 65, with the metal ints 6, 13, 13, 3 and the Iron dig sound. Id 207.
		/// </summary>
		public static readonly BlockType MetalLadder = new BlockType("Metal Ladder", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Iron, false, false, BlockType.Shape.Model, true, 65, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 7. Its true after the dig sound is shared by every fence entry. Id 95.
		/// </summary>
		public static readonly BlockType Fence = new BlockType("Fence", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, true, false, BlockType.Shape.Model, true, 7, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 8. Id 96.
		/// </summary>
		public static readonly BlockType TrapDoor = new BlockType("TrapDoor", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 8, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 66. Id 208.
		/// </summary>
		public static readonly BlockType MetalTrapDoor = new BlockType("Metal Trap Door", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Iron, false, false, BlockType.Shape.Model, true, 66, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// One of two model entries, with Safebox, that pass true as the first bool. The four ints
		/// are 2, 2, 2, 2. Model 9, id 97.
		/// </summary>
		public static readonly BlockType Skull = new BlockType("Skull", true, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 2, 2, 2, 2, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 9, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 1. Id 147.
		/// </summary>
		public static readonly BlockType ChristmasTree = new BlockType("Christmas Tree", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 1, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 10. Id 98.
		/// </summary>
		public static readonly BlockType Stair = new BlockType("Stair", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 10, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Passes true as its first bool, as Skull does. Model 11, id 72.
		/// </summary>
		public static readonly BlockType Safebox = new BlockType("Safebox", true, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 8, 13, 4, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 11, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 12. Id 119.
		/// </summary>
		public static readonly BlockType Table = new BlockType("Table", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 12, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 13. Id 120, right after Table.
		/// </summary>
		public static readonly BlockType Chair = new BlockType("Chair", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 13, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// The floats here are written as int literals 0, 0. C# converts them implicitly to float,
		/// so this matches 0f.
		/// </summary>
		public static readonly BlockType ElectricPipe = new BlockType("Electric Pipe", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 3, 5, 3, 3, BlockType.DigSound.Iron, false, false, BlockType.Shape.Model, true, 14, 0, 0, false, false, true, false, false, false);

		/// <summary>
		/// Model number 15, with the wood ints 10, 10, 3, 10. Id 123.
		/// </summary>
		public static readonly BlockType PalmStairs = new BlockType("Palm Stairs", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 15, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 16. Id 124.
		/// </summary>
		public static readonly BlockType BirchStairs = new BlockType("Birch Stairs", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 16, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 17, with the stone ints 6, 13, 13, 3. Id 125.
		/// </summary>
		public static readonly BlockType StoneStairs = new BlockType("Stone Stairs", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 17, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 18. Id 126.
		/// </summary>
		public static readonly BlockType BrickStairs = new BlockType("Brick Stairs", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 18, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 19. Like the wooden fences it passes true after the dig sound. Id 127.
		/// </summary>
		public static readonly BlockType StoneFence = new BlockType("Stone Fence", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, true, false, BlockType.Shape.Model, true, 19, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 20. Id 128.
		/// </summary>
		public static readonly BlockType OldStoneFence = new BlockType("Old Stone Fence", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, true, false, BlockType.Shape.Model, true, 20, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 21. Id 129.
		/// </summary>
		public static readonly BlockType BrickFence = new BlockType("Brick Fence", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, true, false, BlockType.Shape.Model, true, 21, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 22. Id 130.
		/// </summary>
		public static readonly BlockType OldStoneStairs = new BlockType("Old Stone Stairs", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 22, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 23. Id 131.
		/// </summary>
		public static readonly BlockType BirchFence = new BlockType("Birch Fence", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, true, false, BlockType.Shape.Model, true, 23, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 24. UnderworldSunlit follows it in the array at id 134, after
		/// MetalFenceGate. Id 132.
		/// </summary>
		public static readonly BlockType PalmFence = new BlockType("Palm Fence", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, true, false, BlockType.Shape.Model, true, 24, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 28. Position 169 gives id 169.
		/// </summary>
		public static readonly BlockType ClearPlanksFence = new BlockType("Clear Planks Fence", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, true, false, BlockType.Shape.Model, true, 28, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 29. Id 170.
		/// </summary>
		public static readonly BlockType MarbleFence = new BlockType("Marble Fence", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, true, false, BlockType.Shape.Model, true, 29, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 61, with the Iron dig sound. Id 203.
		/// </summary>
		public static readonly BlockType MetalFence = new BlockType("Metal Fence", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Iron, true, false, BlockType.Shape.Model, true, 61, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 74. Position 219 gives id 219.
		/// </summary>
		public static readonly BlockType GoldFence = new BlockType("Gold Fence", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Iron, true, false, BlockType.Shape.Model, true, 74, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 30. Id 171.
		/// </summary>
		public static readonly BlockType ClearPlanksStairs = new BlockType("Clear Planks Stairs", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 30, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 31. Id 172.
		/// </summary>
		public static readonly BlockType MarbleStairs = new BlockType("Marble Stairs", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 31, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 25, a gate with the Iron dig sound. Id 133.
		/// </summary>
		public static readonly BlockType MetalFenceGate = new BlockType("Metal Fence Gate", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Iron, false, false, BlockType.Shape.Model, true, 25, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Cross layout: (byte)3 and the texture in the fourth and fifth slots, here 54, with the
		/// rest at -1. Floats 0.8 and 0. Id 102.
		/// </summary>
		public static readonly BlockType OakTreePlant = new BlockType("Oak Tree Plant", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 54, 54, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0f, true, false, false, false, false, false);

		/// <summary>
		/// Texture 53. Id 103.
		/// </summary>
		public static readonly BlockType AppleTreePlant = new BlockType("Apple Tree Plant", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 53, 53, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0f, true, false, false, false, false, false);

		/// <summary>
		/// Texture 52, first float 0.5. Id 104.
		/// </summary>
		public static readonly BlockType CactusPlant = new BlockType("Cactus Plant", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 52, 52, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.5f, 0f, true, false, false, false, false, false);

		/// <summary>
		/// The field is SequoiaPlant but the lookup name is "Sequoia Tree Plant". Texture 27, first
		/// float 0.5. Id 226.
		/// </summary>
		public static readonly BlockType SequoiaPlant = new BlockType("Sequoia Tree Plant", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 27, 27, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.5f, 0f, true, false, false, false, false, false);

		/// <summary>
		/// Wheat uses the CrossBlock overload, which takes two short arrays of four textures, 48 to
		/// 51, instead of the seven single texture slots.
		/// </summary>
		public static readonly BlockType Wheat = new CrossBlock("Wheat", false, false, true, false, false, new BlockLight?(BlockLight.TRANSPARENT), null, 3, new short[] { 48, 49, 50, 51 }, new short[] { 48, 49, 50, 51 }, 5, 5, 5, 5, BlockType.DigSound.Grass, false, 0.8f, 0, true);

		/// <summary>
		/// Texture 56, floats 0.8 and 0.2, a pair the later plants share. Id 106.
		/// </summary>
		public static readonly BlockType AcaciaPlant = new BlockType("Acacia Plant", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 56, 56, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0.2f, true, false, false, false, false, false);

		/// <summary>
		/// Texture 57. Id 107.
		/// </summary>
		public static readonly BlockType BirchPlant = new BlockType("Birch Plant", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 57, 57, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0.2f, true, false, false, false, false, false);

		/// <summary>
		/// Texture 58. Id 109, after Acid at 108.
		/// </summary>
		public static readonly BlockType PalmPlant = new BlockType("Palm Plant", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 58, 58, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0.2f, true, false, false, false, false, false);

		/// <summary>
		/// Texture 59. Id 110.
		/// </summary>
		public static readonly BlockType PoplarPlant = new BlockType("Poplar Plant", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 59, 59, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0.2f, true, false, false, false, false, false);

		/// <summary>
		/// Texture 60. Id 111.
		/// </summary>
		public static readonly BlockType BaobabPlant = new BlockType("Baobab Plant", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 60, 60, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0.2f, true, false, false, false, false, false);

		/// <summary>
		/// Texture 61. Id 112.
		/// </summary>
		public static readonly BlockType JungleTreePlant = new BlockType("Jungle Tree Plant", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 61, 61, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0.2f, true, false, false, false, false, false);

		/// <summary>
		/// The field is Spruce but the lookup name is "Spruce Plant". Texture 62, id 113.
		/// </summary>
		public static readonly BlockType Spruce = new BlockType("Spruce Plant", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 62, 62, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0.2f, true, false, false, false, false, false);

		/// <summary>
		/// The field is Pine but the lookup name is "Pine Plant". Texture 63, id 114.
		/// </summary>
		public static readonly BlockType Pine = new BlockType("Pine Plant", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 63, 63, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0.2f, true, false, false, false, false, false);

		/// <summary>
		/// Texture 45. Id 115.
		/// </summary>
		public static readonly BlockType JungleBushPlant = new BlockType("Jungle Bush Plant", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 45, 45, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0.2f, true, false, false, false, false, false);

		/// <summary>
		/// Texture 46. Id 118, after IronBlock and GoldBlock.
		/// </summary>
		public static readonly BlockType JungleGrass = new BlockType("Jungle Grass", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 46, 46, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0.2f, true, false, false, false, false, false);

		/// <summary>
		/// Texture 31. Id 88.
		/// </summary>
		public static readonly BlockType RoseFlower = new BlockType("Rose Flower", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 31, 31, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0.2f, true, false, false, false, false, false);

		/// <summary>
		/// Texture 29. Id 89.
		/// </summary>
		public static readonly BlockType LiliaFlower = new BlockType("Lilia Flower", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 29, 29, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0.2f, true, false, false, false, false, false);

		/// <summary>
		/// Texture 30. Id 90.
		/// </summary>
		public static readonly BlockType RoseBush = new BlockType("Rose Bush", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 30, 30, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0.2f, true, false, false, false, false, false);

		/// <summary>
		/// First float 1 instead of 0.8. Texture 44, id 140.
		/// </summary>
		public static readonly BlockType DesertBush = new BlockType("Desert Bush", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 44, 44, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 1f, 0.2f, true, false, false, false, false, false);

		/// <summary>
		/// Both floats are 1. Texture 41, id 141.
		/// </summary>
		public static readonly BlockType DevilBush = new BlockType("Devil Bush", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 41, 41, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 1f, 1f, true, false, false, false, false, false);

		/// <summary>
		/// Rails and RailwayDeadEnd set the first trailing bool to true, which the other Model
		/// entries leave false. Rails alone also sets the second.
		/// </summary>
		public static readonly BlockType Rails = new BlockType("Rails", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 3, 5, 3, 3, BlockType.DigSound.Iron, false, false, BlockType.Shape.Model, true, 3, 0, 0, true, true, false, false, false, false);

		/// <summary>
		/// Model number 75, the last entry in blocks. Its position gives the highest assigned id,
		/// 229.
		/// </summary>
		public static readonly BlockType RailwayDeadEnd = new BlockType("Railway Dead End", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 3, 5, 3, 3, BlockType.DigSound.Iron, false, false, BlockType.Shape.Model, true, 75, 0, 0, true, false, false, false, false, false);
		/// <summary>
		/// Model number 4. Its four ints 3, 5, 2, 5 are unique among the model entries. Id 150.
		/// </summary>
		public static readonly BlockType Sign = new BlockType("Sign", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 3, 5, 2, 5, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 4, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// FireworksBlock takes only a name. Position 151 gives id 151.
		/// </summary>
		public static readonly BlockType Fireworks = new FireworksBlock("Fireworks");

		/// <summary>
		/// A model entry with a second light of (6, 6, 3, 3), the same value as PumpkinHead. Model
		/// number 27, id 152.
		/// </summary>
		public static readonly BlockType WallTorch = new BlockType("Wall Torch", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, new BlockLight?(new BlockLight(6, 6, 3, 3)), 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 27, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// A cross entry with a second light of (0, 10, 0, 0), matching Klorium. Texture 66, id
		/// 159.
		/// </summary>
		public static readonly BlockType AcidGrass = new BlockType("Acid Grass", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 66, 66, -1, -1, new BlockLight?(new BlockLight(0, 10, 0, 0)), 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0f, 0f, true, false, false, false, false, false);

		/// <summary>
		/// Second light (0, 0, 10, 0). Texture 67, id 160.
		/// </summary>
		public static readonly BlockType GlowingGrass = new BlockType("Glowing Grass", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 67, 67, -1, -1, new BlockLight?(new BlockLight(0, 0, 10, 0)), 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0f, 0f, true, false, false, false, false, false);

		/// <summary>
		/// Unlike the grass and plant cross entries, it passes 0 for both floats and false for the
		/// first trailing bool. Texture 73, id 166.
		/// </summary>
		public static readonly BlockType Liana = new BlockType("Liana", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 73, 73, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Texture 74. Position 210 gives id 210.
		/// </summary>
		public static readonly BlockType StraightGrass = new BlockType("Straight Grass", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 74, 74, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0.2f, true, false, false, false, false, false);

		/// <summary>
		/// Texture 68. Id 211.
		/// </summary>
		public static readonly BlockType BloomingGrass = new BlockType("Blooming Grass", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 68, 68, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0.8f, 0.2f, true, false, false, false, false, false);

		/// <summary>
		/// Same pattern as Liana, with texture 71. Id 168.
		/// </summary>
		public static readonly BlockType BigLiana = new BlockType("Big Liana", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 71, 71, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// A cross entry with texture 72 and the Grass dig sound. Position 167 gives id 167,
		/// between Liana and BigLiana.
		/// </summary>
		public static readonly BlockType Chain = new BlockType("Chain", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)3, -1, -1, -1, 72, 72, -1, -1, null, 2, 1, 1, 1, 1, BlockType.DigSound.Grass, false, false, BlockType.Shape.Cross, true, 0, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// The triangle, half and vertical groups each use the wood ints 10, 10, 3, 10 or the stone
		/// and metal ints 6, 13, 13, 3. This one: model 32, id 173.
		/// </summary>
		public static readonly BlockType WoodTriangle = new BlockType("Wood Triangle", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 32, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 33. Id 174.
		/// </summary>
		public static readonly BlockType BirchTriangle = new BlockType("Birch Triangle", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 33, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 34. Id 175.
		/// </summary>
		public static readonly BlockType PalmTriangle = new BlockType("Palm Triangle", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 34, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 35, with the Stone dig sound. Id 176.
		/// </summary>
		public static readonly BlockType BricksTriangle = new BlockType("Bricks Triangle", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 35, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 36. Id 177.
		/// </summary>
		public static readonly BlockType StoneTriangle = new BlockType("Stone Triangle", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 36, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 37. Id 178.
		/// </summary>
		public static readonly BlockType OldStoneTriangle = new BlockType("Old Stone Triangle", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 37, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 38. Id 179.
		/// </summary>
		public static readonly BlockType ClearPlanksTriangle = new BlockType("Clear Planks Triangle", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 38, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 39. Id 180.
		/// </summary>
		public static readonly BlockType MarbleTriangle = new BlockType("Marble Triangle", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 39, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 68, with the Iron dig sound. Id 213.
		/// </summary>
		public static readonly BlockType IronTriangle = new BlockType("Iron Triangle", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Iron, false, false, BlockType.Shape.Model, true, 68, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 69. Id 214.
		/// </summary>
		public static readonly BlockType GoldTriangle = new BlockType("Gold Triangle", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Iron, false, false, BlockType.Shape.Model, true, 69, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 40. Id 181.
		/// </summary>
		public static readonly BlockType WoodHalf = new BlockType("Wood Half", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 40, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 41. Id 182.
		/// </summary>
		public static readonly BlockType BirchHalf = new BlockType("Birch Half", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 41, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 42. Id 183.
		/// </summary>
		public static readonly BlockType PalmHalf = new BlockType("Palm Half", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 42, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 43. Id 184.
		/// </summary>
		public static readonly BlockType BricksHalf = new BlockType("Bricks Half", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 43, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 44. Id 185.
		/// </summary>
		public static readonly BlockType StoneHalf = new BlockType("Stone Half", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 44, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 45. Id 186.
		/// </summary>
		public static readonly BlockType OldStoneHalf = new BlockType("Old Stone Half", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 45, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 46. Id 187.
		/// </summary>
		public static readonly BlockType ClearPlanksHalf = new BlockType("Clear Planks Half", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 46, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 47. Id 188.
		/// </summary>
		public static readonly BlockType MarbleHalf = new BlockType("Marble Half", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 47, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Uses the carpet ints 3, 3, 3, 3 and the Grass dig sound instead of the wood or stone
		/// sets. Model 48, id 189.
		/// </summary>
		public static readonly BlockType CarpetHalf = new BlockType("Carpet Half", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, false, false, BlockType.Shape.Model, true, 48, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 70. Id 215.
		/// </summary>
		public static readonly BlockType IronHalf = new BlockType("Iron Half", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Iron, false, false, BlockType.Shape.Model, true, 70, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 71. Id 216.
		/// </summary>
		public static readonly BlockType GoldHalf = new BlockType("Gold Half", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Iron, false, false, BlockType.Shape.Model, true, 71, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 49. Id 190.
		/// </summary>
		public static readonly BlockType WoodVertical = new BlockType("Wood Vertical", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 49, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 50. Id 191.
		/// </summary>
		public static readonly BlockType BirchVertical = new BlockType("Birch Vertical", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 50, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 51. Id 192.
		/// </summary>
		public static readonly BlockType PalmVertical = new BlockType("Palm Vertical", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 51, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 52. Id 193.
		/// </summary>
		public static readonly BlockType BricksVertical = new BlockType("Bricks Vertical", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 52, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 53. Id 194.
		/// </summary>
		public static readonly BlockType StoneVertical = new BlockType("Stone Vertical", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 53, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 54. Id 195.
		/// </summary>
		public static readonly BlockType OldStoneVertical = new BlockType("Old Stone Vertical", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 54, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 55. Id 196.
		/// </summary>
		public static readonly BlockType ClearPlanksVertical = new BlockType("Clear Planks Vertical", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 10, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 55, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 56. Id 197.
		/// </summary>
		public static readonly BlockType MarbleVertical = new BlockType("Marble Vertical", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Stone, false, false, BlockType.Shape.Model, true, 56, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Carpet ints and the Grass dig sound, as in CarpetHalf. Model 57, id 198.
		/// </summary>
		public static readonly BlockType CarpetVertical = new BlockType("Carpet Vertical", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 3, 3, 3, 3, BlockType.DigSound.Grass, false, false, BlockType.Shape.Model, true, 57, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 72. Id 217.
		/// </summary>
		public static readonly BlockType IronVertical = new BlockType("Iron Vertical", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Iron, false, false, BlockType.Shape.Model, true, 72, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 73. Id 218.
		/// </summary>
		public static readonly BlockType GoldVertical = new BlockType("Gold Vertical", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 6, 13, 13, 3, BlockType.DigSound.Iron, false, false, BlockType.Shape.Model, true, 73, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 58. Id 199.
		/// </summary>
		public static readonly BlockType BirchFenceGate = new BlockType("Birch Fence Gate", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 13, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 58, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 59. Id 200.
		/// </summary>
		public static readonly BlockType PalmFenceGate = new BlockType("Palm Fence Gate", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 13, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 59, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Model number 60. Id 201.
		/// </summary>
		public static readonly BlockType ClearPlanksFenceGate = new BlockType("Clear Planks Fence Gate", false, false, true, false, false, true, new BlockLight?(BlockLight.TRANSPARENT), (byte)0, -1, -1, -1, -1, -1, -1, -1, null, 2, 10, 13, 3, 10, BlockType.DigSound.Wood, false, false, BlockType.Shape.Model, true, 60, 0f, 0f, false, false, false, false, false, false);

		/// <summary>
		/// Filled only by the static constructor. It is public and mutable, so an entry added or
		/// removed from outside is not reflected in ids or in the blocks array.
		/// </summary>
		public static readonly Dictionary<String, BlockType> byName = new Dictionary<String, BlockType>();
		/// <summary>
		/// Order defines ids: index 0 gets id 0, index 1 gets id 1, and so on. Inserting or
		/// removing an entry shifts the id of every entry after it, so any id held elsewhere then
		/// points at a different kind. New kinds go at the end. Every reference here must be to a
		/// field declared above, because static field initializers run in textual order. Moving
		/// this array above a field would leave a null in that slot, and the constructor would then
		/// throw on i.name.
		/// </summary>
		public static readonly BlockType[] blocks = new BlockType[] { Unknown, None, Sunlit, Sod, BlueFlower, YellowFlower, RedFlower, Dirt, Rock, Sand,
			Water, Snow, Gold, Bark, CocoBark, Leaves, CocoLeaves, GreenFluorite, BlueCrystals, RedCrystals, CrystalBlockBlue, CoalOre, Lava,
			RedLeaves, DevilRock, Plank, Bricks, Cactus, TNT, Torch, SulphureOre, Glass, AnimalSpawner, MonsterSpawner, SpiderWeb, DuckSpawner, Apple,
			CocoBean, Nest, SnowLeaves, YellowCoral, GreenCoral, SeaGrass, BirchLeaves, BirchBark, BaobabLeaves, PineLeaves, OakLeaves, Swamp, Teleporter, SwampSpawner,
			Ice, DesertBirdSpawner, JungleLeaves, JungleBushLeaves, JungleBushGreen, JungleFlower, Iron, PoplarLeaves, ClearStone, SwampStone, BookShelf, CrystalBlockGreen,
			SandStone, Unobtainium, ForgottenGrass, Cryptonite, Klorium, Clouds, SkyLeaves, ForgottenLeaves, ForgottenBushes, Safebox, WoodWindow, Pumpkin, PumpkinHead, ForgottenStoneOld,
			ForgottenStone, ForgottenStoneAntique, AntiqueSpawner, AntiqueWindow, CraftTable, ClearPlank, Watermelon, BirchPlank, PalmPlank, CrystalBlockRed, DoorBlock, RoseFlower, LiliaFlower, RoseBush,
			Candle, Grass3D, Paraffin, Ladder, Fence, TrapDoor, Skull, Stair, FenceGate, CrystalBlockBlack, Window, OakTreePlant, AppleTreePlant, CactusPlant,
			Wheat, AcaciaPlant, BirchPlant, Acid, PalmPlant, PoplarPlant, BaobabPlant, JungleTreePlant, Spruce, Pine, JungleBushPlant, IronBlock, GoldBlock, JungleGrass,
			Table, Chair, Generator, ElectricPipe, PalmStairs, BirchStairs, StoneStairs, BrickStairs, StoneFence, OldStoneFence, BrickFence, OldStoneStairs, BirchFence,
			PalmFence, MetalFenceGate, UnderworldSunlit, Furnace, Cauldron, ColoringBlock, MarbleBlock, Anvil, DesertBush, DevilBush, Granite, DevilBricks,
			Carpet, IceBricks, SkullsBlock, ChristmasTree, Bed, Rails, Sign, Fireworks, WallTorch, MoonSand,
			SpaceSunlit, SpaceSod, SpaceDirt, SpaceFlower, Mushroom, AcidGrass, GlowingGrass, SpaceBrightSunlit,
			MushroomTrunk, Moss, SpaceLeafs, SpaceBark,
			Liana, Chain, BigLiana, ClearPlanksFence, MarbleFence, ClearPlanksStairs, MarbleStairs, WoodTriangle, BirchTriangle, PalmTriangle,
			BricksTriangle, StoneTriangle, OldStoneTriangle, ClearPlanksTriangle, MarbleTriangle, WoodHalf, BirchHalf, PalmHalf, BricksHalf, StoneHalf, OldStoneHalf, ClearPlanksHalf,
			MarbleHalf, CarpetHalf, WoodVertical, BirchVertical, PalmVertical, BricksVertical, StoneVertical, OldStoneVertical, ClearPlanksVertical, MarbleVertical, CarpetVertical,
			BirchFenceGate, PalmFenceGate, ClearPlanksFenceGate, Amber, MetalFence, SimpleDoorBlock, MetalLatticeDoor, MetalDoor, MetalLadder, MetalTrapDoor, PavingStone,
			StraightGrass, BloomingGrass, MetalTile, IronTriangle, GoldTriangle, IronHalf, GoldHalf, IronVertical, GoldVertical, GoldFence, PillarBottom, Pillar, PillarTop, AmberBricks,
			MiracleStone, FrozenCoral, SequoiaPlant, Concrete, Sponge, RailwayDeadEnd
		};

		/// <summary>
		/// Runs after all field initializers, so every block instance and the array already exist.
		/// Ids are written into the shared instances, so each instance must appear in the array
		/// once. A second appearance would overwrite its id, and Dictionary.Add would throw on the
		/// repeated name.
		/// </summary>
		static BlockTypes() {
			// A byte counter caps ids at 0 to 255. Unchecked arithmetic wraps a 257th entry back
			// to id 0, so the array must hold at most 256 entries.
			byte b = 0;
			// Visits the array in index order, so each id equals the entry's position. Unknown
			// gets 0, None gets 1 and RailwayDeadEnd gets 229.
			foreach (BlockType i in blocks) {
                // Writes into the shared instance the field also holds, so BlockTypes.Dirt.id
                // reads 7 once the class has initialized.
                i.id = b;
                // Increments after the assignment, so the first entry gets 0. After the 230th
                // entry b holds 230, which is still inside the byte range.
                b++;
				// Add throws ArgumentException on a duplicate name. Inside a static constructor
				// that surfaces as a TypeInitializationException, and the whole class stays
				// unusable for the rest of the process. Names must therefore be unique, and they
				// are case-sensitive.
				byName.Add(i.name, i);
			}
		}

		/// <summary>
		/// Exact, case-sensitive match on the display name passed to the constructor, not the field
		/// name: "Grass" returns Sod and "Air" returns None. An unknown name throws
		/// KeyNotFoundException, and a null name throws ArgumentNullException. Use
		/// byName.TryGetValue where absence is expected.
		/// </summary>
		public static BlockType GetByName(string name) {
			// Returns the same instance the field holds, so GetByName("Stone") == BlockTypes.Rock
			// is true by reference.
			return byName[name];
		}

		/// <summary>
		/// Indexes the array directly. Any byte at or above the array length throws
		/// IndexOutOfRangeException, while 0 returns Unknown and 1 returns Air.
		/// </summary>
		public static BlockType GetBlockType(byte id) {
			// With 230 entries, ids 0 to 229 resolve and 230 to 255 throw. The byte parameter
			// rules out negative indexes. GetBlockType(x.id) returns x for every instance in the
			// array.
			return blocks[id];
		}


		public static void Register(BlockType blockType) {
		}

	}
}
