/*
 * Turns a column's surface description and a cell position into one block, so a chunk can be
 * filled cell by cell. GenerateBlock sorts the cell by height: below area.depth it is Sunlit; the
 * surface cell over dry land goes to Biosphere for plants; cells under the surface go to
 * Litosphere for caves, lava, soil layers and ores; and cells under the water line go to
 * Hidrosphere. Each probability is built from HashToByte calls on shifted coordinates and tested
 * against band widths. The Noise3D instance is built from the same Prng and is shared by the cave,
 * Atlantis and plant-over-cave tests.
 */
using UnityEngine;
using Syravia.Terrain.chunk;
using Syravia.MathLib;

namespace Syravia.Terrain.generator
{
	public class LitosphereGenerator : IGroundGenerator
	{
		/// <summary>
		/// Every chance here is a band width out of 65536, because the roll it is tested against is
		/// a high byte shifted left 8 plus a low byte; 163/65536 is about 1/402.
		/// </summary>
		public const ushort GoldChance = 163;           // 1/400
		public const ushort IronChance = 196;           // 1/300
		public const ushort CoalChance = 262;           // 1/250
		public const ushort RubyChance = 65;            // 1/1000
		public const ushort EmeraldChance = 65;         // 1/1000
		public const ushort SaphireChance = 65;         // 1/1000
		public const ushort RubyChanceSur = 19;         // 1/3500
		public const ushort EmeraldChanceSur = 19;      // 1/3500
		public const ushort SaphireChanceSur = 19;      // 1/3500
		public const ushort UnobtainiumChance = 6;      // 1/11000
		public const ushort WebChance = 327;            // 1/200
		public const ushort MarbleChance = 327;         // 1/200
		public const ushort GraniteChance = 196;        // 1/300
		public const ushort SulphurChance = 458;        // 1/143
		/// <summary>
		/// Sampling frequencies for the cave field. CaveY is twice CaveX and CaveZ, so the field
		/// changes twice as fast vertically and passages come out flatter than they are wide.
		/// CaveDensity is the value under which a cell is hollow.
		/// </summary>
		public const float CaveX = 0.0055f;
		public const float CaveY = 0.011f;
		public const float CaveZ = 0.0055f;
		public const float CaveDensity = 0.015f;

		/// <summary>
		/// CaveDensity could be the aprox density of air in caves.  
		/// HEIGHTDENSITYADJUST could be the gradient caused by gravity.
		/// A negative value will produce more caves near ground level and few caves deep in the ground.
		/// A positive value will produce fewer caves near ground level and more caves deep in the ground.
		/// </summary>
		private const float HEIGHTDENSITYADJUST = -0.05f;
		private const int HellDepth = -300;
		private const int MoriaDepth = -150;
		private const int ForgottenSkyHeight = 150;
		private const int ForgottenSkyThickness = 3;

		/// <summary>
		/// Created from the same Prng in the constructor; Litosphere, Biosphere and GetAtlantis all
		/// sample this one instance.
		/// </summary>
		private Noise3D noise3d;
		private Prng prng;

		//-------------------
		// FLORAL
		//------------------- flowers y plantas
		private const int YellowFlowerProb = 32;    // 1/2000
		/// <summary>
		/// Floral values use the same 65536 scale as the ore chances, and Biosphere consumes them
		/// as consecutive bands of one roll.
		/// </summary>
		private const int BlueFlowerProb = 196;     // 1/300
		private const int RedFlowerProb = 196;      // 1/300
		private const int RoseFlowerProb = 65;      // 1/1000
		private const int RoseBushProb = 65;        // 1/1000
		private const int LiliaProb = 65;           // 1/1000
		private const int Grass3DProb = 19660;      // 1/3.3
		private const int DesertBushesProb = 19660;  // 1/3.3
		private const int JungleGrassProb = 19660;   // 1/3.3
		private const int ForgottenBushProb = 196;   // 1/300
		private const int JungleBushGreenProb = 19660;// 1/3.3
		private const int JungleFlowerProb = 131;     // 1/500
		private const int AcaciaPlantProb = 52;       // 1/1200
		private const int ApplePlantProb = 52;        // 1/1200
		private const int BaobabPlantProb = 52;       // 1/1200
		private const int BirchPlantProb = 52;        // 1/1200
		private const int CactusPlantProb = 52;       // 1/1200
		private const int CoconutPlantProb = 52;      // 1/1200
		private const int EvergreenPlantProb = 52;    // 1/1200
		private const int JunglePlantProb = 52;       // 1/1200
		private const int OakPlantProb = 52;          // 1/1200
		private const int PinePlantProb = 52;         // 1/1200
		private const int PoplarPlantrProb = 52;      // 1/1200
		private const int SequoiaPlantProb = 52;      // 1/1200
		private const int JungleBushPlantProb = 52;   // 1/1200
		/// <summary>
		/// Cluster values are compared by inCluster with a sum of three bytes, 0 to 765, so 153
		/// means that sum must stay below 153.
		/// </summary>
		private const int Gras3DClusterProb = 153;    // 1/1.6
		private const int JungleGrassClusterProb = 153;// 1/1.6
		private const int JungleBushClusterProb = 153;// 1/1.6
		private const int DesertBushClusterProb = 153;// 1/1.6

		// Greens
		private const int Grass3DProbGreens = 45874;    // 1/1.428
		private const int Gras3DClusterProbGreens = 537;// 1/.611
		private const int StraightGrassGreensProb = 39321;// 1/1.666
		private const int StraightGrassGreensClusterProb = 307;// 1/1.07
		private const int BloomingGrassGreensProb = 19660;// 1/3.3
		private const int BloomingGrassGreensClusterProb = 230;// 1/1.4
		private const int GreensFlowerProb = 3276;      // 1/20
		private const int GreensFlowerClusterProb = 38; // 1/6.95

		private static float clamp(float v, float min, float max)
		{
			if (v < min)
				return min;
			if (v > max)
				return max;
			return v;
		}

		public LitosphereGenerator(Prng prng)
		{
			this.prng = prng;
			this.noise3d = new Noise3D(prng);
		}

		/// <summary>
		/// Resolves a cell strictly below the surface by running carving and layering tests in a
		/// fixed priority and returning at the first match: sinkhole, lava, caves, sulphur,
		/// volcanic rock, biome topsoil, then the ore bands, with Rock as the fallback. Reordering
		/// these blocks changes which features cut through others; caves carve through topsoil only
		/// because they are tested first.
		/// </summary>
		private Block Litosphere(int x, int y, int z, ref SurfaceProperties area)
		{
			// Quarter-resolution coordinates are shared by every cell in an aligned 4x4x4 group,
			// so the ore and sulphur rolls built from them pick the same band across the group and
			// deposits form blobs rather than lone cells. The arithmetic shift keeps negatives
			// grouped too: x = -1 and x = -4 both give -1, and x = -5 gives -2.
			int xr = x >> 2;
			int yr = y >> 2;
			int zr = z >> 2;

			//----------------------------------------
			// SINKHOLE
			//---------------------------  sinkhole 
			if (area.sinkHole < 40 && area.sinkHole > 0)
			{
				// Carves air between 30 cells below the surface and a ceiling that rises with
				// sinkHole. For sinkHole 30 the bound is height-4, so air runs from height-29 to
				// height-5. For sinkHole 1 it only reaches height-16, leaving a thicker crust over
				// the void.
				if (y > area.height - 30 && y < area.height - (40 - area.sinkHole) * 0.4f)
					return new Block(BlockTypes.None);
			}

			//-------------------------------------
			// MAGMA
			//-----------------------  magma emanations
			if (area.volcanoOrCloud >= 98 && y > area.height - 50)
				return new Block(BlockTypes.Lava);

			// For volcanoOrCloud above 91 but under 98, this lays lava only in the cell at
			// height-1, because Litosphere sees only y < height. The check above, at 98 and up,
			// fills the 49 cells from height-49 to height-1.
			if (area.volcanoOrCloud > 91 && y > area.height - 2)
				return new Block(BlockTypes.Lava);

			//----------------------------------------
			// CAVES
			//--------------------------------- caves
			if (area.height > 5 && area.volcanoOrCloud <= 0.1f || y < area.height - 10)
			{
				// The && binds before the ||. Carving therefore applies at any depth when the
				// surface is above 5 and volcanoOrCloud is at most 0.1, and otherwise only more
				// than 10 cells under the surface. For example, with volcanoOrCloud 50 the cell at
				// height-5 is never hollow.
				Vector3 d;

				d = noise3d.Noise3(x * CaveX, y * (CaveY), z * CaveZ);

				// A cell is in a cave where the x and y noise components are both near zero,
				// giving tube-shaped voids along their shared zero crossings. A z component above
				// 0.7 subtracts 0.2 per unit of excess, capped at 0.2, which widens them. Example:
				// d = (0.1, 0.05, 0.9) gives 0.0125 - 0.04 = -0.0275, which is hollow.
				float cave = d.x * d.x + d.y * d.y - Mathf.Clamp01(d.z - 0.7f) * 0.2f;

				// Values under 0.02 get a nudge from a finer noise that Clamp01 keeps at zero or
				// above. The melt can only raise cave, so it closes or roughens edges and never
				// opens new space.
				if (cave < 0.02f)
					// melt
					cave += Mathf.Clamp01(noise3d.Noise(x * 0.1f, y * 0.01f, z * 0.1f) * 0.017f);

				// The band 0.013 < cave < 0.015 is the outermost part of the hollow. Above y =
				// -100, a cell there whose roll falls below WebChance (about 1/200) becomes a web
				// with a spider instead of air.
				if (cave < CaveDensity && cave > 0.013f && y > -100)
				{
					// The roll is per cell, from full coordinates, with a high and a low byte, so
					// it spans 0 to 65535 and is never negative.
					int spiderWebProb = (prng.HashToByte(x, y, z) << 8) + prng.HashToByte(y + 17, z + 17, x + 17);
					if (spiderWebProb >= 0 && spiderWebProb < WebChance)
						return new Block(BlockTypes.SpiderWeb, MOBTypes.Spider);
				}
				// Every other cell under CaveDensity is air, including shell cells that missed the
				// web roll.
				if (cave < CaveDensity)
					return new Block(BlockTypes.None);
			}

			//----------------------------------------
			// HOT SPRINGS
			//--------------------------------- sulfur
			if (area.volcanoOrCloud > 0)
			{
				// This uses the same 4x4x4 layout as the ore roll below, plus a per-cell jitter of
				// (byte - 128) * 0.3, from -38.4 to 38.1, truncated by the int cast, which blurs
				// group edges. Below SulphurChance (about 1/143), and with a per-cell byte under
				// 60 (about 23%), the cell becomes sulphur ore.
				int sulfurProb = (int)((prng.HashToByte(xr + 10, yr + 10, zr + 10) << 8)
					+ prng.HashToByte(zr, xr, yr)
					+ (prng.HashToByte(y + 17, z + 17, x + 17) - 128) * 0.3f);
				if (sulfurProb < SulphurChance && prng.HashToByte(x + 31, z + 31, y + 31) < 60)
					return new Block(BlockTypes.SulphureOre);
			}

			//----------------------------------------
			// Surface biomes
			//---------------------------------  perforaciones
			if (area.volcanoOrCloud > 75)
				return new Block(BlockTypes.DevilRock);

			//----------------------------------------
			if (area.volcanoOrCloud > 40)
				return new Block(BlockTypes.Rock);

			// Only areas with volcanoOrCloud of 40 or less reach this switch, since the two checks
			// above turn every such cell into DevilRock or Rock. Each case returns topsoil for the
			// top few layers and otherwise breaks to the ore rolls. Biomes without a case go
			// straight to the ores.
			switch (area.biome)
			{
				//----------------------------------------
				// MOUNTAIN
				//----------------------------------------
				case Biome.Mountain:
				//----------------------------------------
				// GREENS
				//----------------------------------------
				case Biome.Greens:
				//----------------------------------------
				// OAK_FOREST
				//----------------------------------------
				case Biome.OakForest:
				//----------------------------------------
				// PLAINS_FOREST
				//----------------------------------------
				case Biome.PlainsForest:
				//----------------------------------------
				// JUNGLE
				//----------------------------------------
				case Biome.Jungle:
				//----------------------------------------
				// HOBBIT
				//----------------------------------------
				case Biome.HobbitTown:
				//----------------------------------------
				// SEQUOIA
				//----------------------------------------
				case Biome.SequoiaForest:
					// Because y < height here, y > height - 2 is exactly the top layer, height-1,
					// which becomes Sod. The cell at height-2 becomes Dirt through the last
					// branch.
					if (y > area.height - 2)
						return new Block(BlockTypes.Sod);
					else if (y > area.height - 2)
						return new Block(BlockTypes.Dirt);
					else if (y > area.height - 3)
						return new Block(BlockTypes.Dirt);
					break;
				//----------------------------------------
				// THUNDRA
				//----------------------------------------
				case Biome.Thundra:
				//----------------------------------------
				// ESKIMO
				//----------------------------------------
				case Biome.EskimoTown:
					// Snow at height-1, over one Dirt layer at height-2.
					if (y > area.height - 2)
						return new Block(BlockTypes.Snow);
					else if (y > area.height - 3)
						return new Block(BlockTypes.Dirt);
					break;
				//----------------------------------------
				// DESERT
				//----------------------------------------
				case Biome.Desert:
				//----------------------------------------
				// ORK TOWN
				//----------------------------------------
				case Biome.OrkTown:
					// Four Sand layers, height-4 to height-1, sit over four SandStone layers,
					// height-8 to height-5.
					if (y > area.height - 5)
						return new Block(BlockTypes.Sand);
					else if (y > area.height - 9)
						return new Block(BlockTypes.SandStone);
					break;
				//----------------------------------------
				// DESERT MOUNTAIN
				//----------------------------------------
				case Biome.DesertMountain:
					// Three SandStone layers, height-3 to height-1.
					if (y > area.height - 4)
						return new Block(BlockTypes.SandStone);
					break;
				//----------------------------------------
				// HUMAN TOWN
				//----------------------------------------
				case Biome.HumanTown:
					// PavingStone at height-1, SandStone at height-2, Sand at height-3, and Dirt
					// at height-5 and height-4.
					if (y > area.height - 2)
						return new Block(BlockTypes.PavingStone);
					else if (y > area.height - 3)
						return new Block(BlockTypes.SandStone);
					else if (y > area.height - 4)
						return new Block(BlockTypes.Sand);
					else if (y > area.height - 6)
						return new Block(BlockTypes.Dirt);
					break;
				//----------------------------------------
				// BEACH
				//----------------------------------------
				case Biome.Beach:
				//----------------------------------------
				// SHORE
				//----------------------------------------
				case Biome.Shore:
				//----------------------------------------
				// RIVER
				//----------------------------------------
				case Biome.River:
				//----------------------------------------
				// SHALLOW SEA
				//----------------------------------------
				case Biome.ShallowSea:
				//----------------------------------------
				// MEDIUM SEA
				//----------------------------------------
				case Biome.MediumSea:
				//----------------------------------------
				// ATLANTIS
				//----------------------------------------
				case Biome.Atlantis:
				//----------------------------------------
				// DEEP SEA
				//----------------------------------------
				case Biome.DeepSea:
					// Two Sand layers, height-2 and height-1, for every shore and sea floor
					// listed.
					if (y > area.height - 3)
						return new Block(BlockTypes.Sand);
					break;
			}

			//----------------------------------------
			// ORES
			//------------------------------ ores
			int orechance = (int)((prng.HashToByte(xr + 10, yr + 10, zr + 10) << 8)
				+ prng.HashToByte(zr, xr, yr)
				+ (prng.HashToByte(y + 17, z + 17, x + 17) - 128) * 0.3f);

			//-----------------------------------------------
			// BEDROCK VEIN
			//--------------  bedrock 
			if (orechance >= 0 && orechance < 6 && prng.HashToByte(x + 27, z + 27, y + 27) < 90)
				return new Block(BlockTypes.Unobtainium);
			// Each ore test checks one band and then subtracts its width, so the bands lie end to
			// end: Unobtainium 0-5 (this 6 equals UnobtainiumChance), Gold 6-168, Iron 169-364 and
			// so on. Example: orechance 200 misses Unobtainium and becomes 194, misses Gold and
			// becomes 31, then falls in Iron if the per-cell byte is under 90. Jitter can push the
			// roll down to about -38, and such a roll fails every >= 0 test and ends as Rock.
			orechance -= 6;

			//-----------------------------------------------
			// GOLD
			//--------------  gold
			if (orechance >= 0 && orechance < GoldChance && prng.HashToByte(x + 27, z + 27, y + 27) < 90)
				return new Block(BlockTypes.Gold);
			// The per-cell byte limit of 90 (about 35%) thins each 4x4x4 group, so veins come out
			// speckled rather than solid.
			orechance -= GoldChance;

			//-----------------------------------------------
			// IRON
			//--------------  iron
			if (orechance >= 0 && orechance < IronChance && prng.HashToByte(x + 31, z + 31, y + 31) < 90)
				return new Block(BlockTypes.Iron);
			orechance -= IronChance;

			//-----------------------------------------------
			// COAL
			//--------------  coal
			if (orechance >= 0 && orechance < CoalChance && prng.HashToByte(x + 31, z + 31, y + 31) < 90)
				return new Block(BlockTypes.CoalOre);
			// Each crystal has a deep and a surface band, and both always consume their width
			// whatever y is. A cell on the wrong side of y = -50 whose roll lands in a crystal
			// band goes negative after the subtraction, fails every later test, and ends as Rock.
			orechance -= CoalChance;

			//-----------------------------------------------
			// CRYSTALS BELOW y=-50
			//--------------  deep crystals 
			if (orechance >= 0 && orechance < RubyChance && y < -50 && prng.HashToByte(x + 31, z + 31, y + 31) < 60)
				return new Block(BlockTypes.RedCrystals);
			orechance -= RubyChance;

			if (orechance >= 0 && orechance < EmeraldChance && y < -50 && prng.HashToByte(x + 31, z + 31, y + 31) < 60)
				return new Block(BlockTypes.GreenFluorite);
			orechance -= EmeraldChance;

			if (orechance >= 0 && orechance < SaphireChance && y < -50 && prng.HashToByte(x + 31, z + 31, y + 31) < 60)
				return new Block(BlockTypes.BlueCrystals);
			orechance -= SaphireChance;

			//-----------------------------------------------
			// CRYSTALS ABOVE y=-50
			//-------------- surface crystals
			if (orechance >= 0 && orechance < RubyChanceSur && y >= -50 && prng.HashToByte(x + 31, z + 31, y + 31) < 60)
				return new Block(BlockTypes.RedCrystals);
			orechance -= RubyChanceSur;

			if (orechance >= 0 && orechance < EmeraldChanceSur && y >= -50 && prng.HashToByte(x + 31, z + 31, y + 31) < 60)
				return new Block(BlockTypes.GreenFluorite);
			orechance -= EmeraldChanceSur;

			if (orechance >= 0 && orechance < SaphireChanceSur && y >= -50 && prng.HashToByte(x + 31, z + 31, y + 31) < 60)
				return new Block(BlockTypes.BlueCrystals);
			orechance -= SaphireChanceSur;

			//-----------------------------------------------
			// MARBLE
			//--------------  marble
			if (orechance >= 0 && orechance < WebChance && prng.HashToByte(x + 31, z + 31, y + 31) < 90)
				return new Block(BlockTypes.MarbleBlock);
			// Marble and Granite are the last bands. All bands together cover roll values 0 to
			// 1401, so every roll of 1402 or more, which is most of the range, ends as Rock.
			orechance -= MarbleChance;

			//-----------------------------------------------
			// GRANITE
			//-------------- granite
			if (orechance >= 0 && orechance < GraniteChance && prng.HashToByte(x + 31, z + 31, y + 31) < 90)
				return new Block(BlockTypes.Granite);
			orechance -= GraniteChance;

			//-------------- rock / default
			return new Block(BlockTypes.Rock);
		}

		/// <summary>
		/// Builds an underwater complex from two noise samples. Cells far into the low region of
		/// the first sample become sunlit hollows, and a second sample cuts horizontal tubes lined
		/// with stone. The band just above the hollow threshold becomes walls, water channels, red
		/// window crystal, black floor crystal or glass, and everything else is water. Tubes are
		/// tested before that band, so they cut straight through it.
		/// </summary>
		private Block GetAtlantis(int x, int y, int z, ref SurfaceProperties area)
		{
			// y is scaled about four times more than x and z, so structures in this field are flat
			// and wide.
			Noise3D.Value v = noise3d.DNoise(x * 0.0047, y * 0.02, z * 0.0047);
			// The 0.02 matches the y scale of the sample above; dv2 offsets the value for the
			// plant-layer test below.
			float dv2 = v.dy * 0.02f;
			byte v1 = prng.HashToByte(x, y, z);
			byte v2 = prng.HashToByte(z, x, y);

			//----------------------------------------
			// HUECOS
			//----------------------------------------
			if (v.value < -0.7f)
			{
				// Only hollow cells whose value minus dv2 rises back above -0.7 can get plants,
				// which gives a thin layer at one side of the hollow. Every other hollow cell
				// stays UnderworldSunlit.
				if (v.value - dv2 > -0.7f) // entrada presurizada
				{
					// v1 picks the plant: under 25 gives Grass3D (about 10%), 61-79 JungleGrass,
					// 81 JungleBushPlant and 83 JungleTreePlant. The strict bounds leave 25-60,
					// 80, 82 and 84 and up as plain sunlit space.
					if (v1 < 25)
					{
						return new Block(BlockTypes.Grass3D);
					}
					else if (v1 > 60 && v1 < 80)
					{
						return new Block(BlockTypes.JungleGrass);
					}
					else if (v1 > 80 && v1 < 82)
					{
						return new Block(BlockTypes.JungleBushPlant);
					}
					else if (v1 > 82 && v1 < 84)
					{
						return new Block(BlockTypes.JungleTreePlant);
					}
				}
				return new Block(BlockTypes.UnderworldSunlit);
			}
			//----------------------------------------
			// PASILLOS TUBULARES
			//----------------------------------------
			Noise3D.Value h2 = noise3d.DNoise(x * 0.0047, y * 0.015, z * 0.0047);
			// Tubes run where both horizontal components of the second sample are small: under
			// 0.12 the cell is open, and from 0.12 to under 0.24 it becomes a SwampStone lining.
			float micromez = (h2.dx * h2.dx) + (h2.dz * h2.dz);
			if (micromez < 0.12) // pasillos este, oeste, norte, sur
				return new Block(BlockTypes.UnderworldSunlit);
			else if (micromez < 0.24)
				return new Block(BlockTypes.SwampStone);
			//----------------------------------------
			// VENTANAS DE PRESURIZACION
			//----------------------------------------
			if (v.value < -0.65f)
			{
				// MUROS
				if (v.dy < -1.1)
					return new Block(BlockTypes.SwampStone);
				// FLUJO DE AGUA
				else if (v.dy < -0.7)
					return new Block(BlockTypes.Water);
				// VENTANAS EW
				else if (v.dx < 0.02 && v.dx > -0.02)
					return new Block(BlockTypes.CrystalBlockRed);
				// VENTANAS NS
				else if (v.dz < 0.02 && v.dz > -0.02)
					return new Block(BlockTypes.CrystalBlockRed);
				// SUELO
				else if (v.dy < 0.02 && v.dy > -0.02)
					return new Block(BlockTypes.CrystalBlockBlack);
				// CELDAS DE PRESURIZACION
				else
					return new Block(BlockTypes.Glass);
			}
			// FLUJO DE AGUA
			else
				return new Block(BlockTypes.Water);
		}

		/// <summary>
		/// Called only for y &lt; waterHeight, so y &gt;= waterHeight - 1 selects just the top
		/// water cell. At temperature 0 or below that one cell freezes, and the rest of the column
		/// stays Water.
		/// </summary>
		private Block Hidrosphere(int x, int y, int z, ref SurfaceProperties area)
		{
			if (area.temperature <= 0 && y >= area.waterHeight - 1)
				return new Block(BlockTypes.Ice);
			else
				return new Block(BlockTypes.Water);
		}

		/// <summary>
		/// Decides whether a column lies in a patch at a 16-cell scale. x and z are first offset by
		/// dis, so callers with different dis get different patch layouts. Three bytes are then
		/// hashed at (coord + offset) &gt;&gt; 4, since addition binds before the shift, and their
		/// sum (0 to 765) must be under probability. The three offsets stagger the 16-cell grids so
		/// patch edges are not straight; probability 153, for example, needs an average byte below
		/// 51.
		/// </summary>
		private bool inCluster(int x, int z, int dis, int probability)
		{
			x += dis;
			z += dis;
			return (prng.HashToByte(x + 7 >> 4, z + 7 >> 4) + prng.HashToByte(x + 3 >> 4, z + 3 >> 4) + prng.HashToByte(x + 11 >> 4, z >> 4) < probability);
		}

		/// <summary>
		/// Picks the surface cell's block. Each biome walks its candidates in order, testing a
		/// 16-bit roll against a band and then subtracting the band width, so candidates in one
		/// chain exclude each other, while separate rolls can each match. Grass-type candidates
		/// also need inCluster, which puts them in patches. The cell below is then tested against
		/// the cave field.
		/// </summary>
		private Block Biosphere(int x, int y, int z, ref SurfaceProperties area)
		{
			// floralProb and desertProb start equal, so both are 16-bit values (0..65535) built
			// from the same two hashes.
			int floralProb = prng.HashToByte(x + 10, z + 10) << 8;
			int desertProb = prng.HashToByte(x + 10, z + 10) << 8;
			// grass3dProb and straightGrassProb share floralProb's high byte but take their low
			// bytes from other offsets, so each differs from floralProb by at most 255.
			int grass3dProb = prng.HashToByte(x + 10, z + 10) << 8;
			int straightGrassProb = prng.HashToByte(x + 10, z + 10) << 8;
			// greensFlowerProb is built from other offsets entirely, so it does not follow the
			// other rolls.
			int greensFlowerProb = (prng.HashToByte(x, z) << 8);
			floralProb += prng.HashToByte(z, x);
			desertProb += prng.HashToByte(z, x);
			grass3dProb += prng.HashToByte(z + 10, x + 10);
			straightGrassProb += prng.HashToByte(z + 15, x + 15);
			greensFlowerProb += prng.HashToByte(z + 30, x + 30);
			// Sunlit stays when no band matches. Tests assign rather than return, so the last
			// matching test decides.
			var block = new Block(BlockTypes.Sunlit);

			switch (area.biome)
			{
				//----------------------------------------
				// GREENS
				//----------------------------------------
				case Biome.Greens:

					// In Greens, four rolls each start at band 0 and the flower tests come last.
					// Example: desertProb 300 passes Grass3D when clustered, but floralProb is
					// also 300; it misses Yellow (becoming 268) and Blue (becoming 72) and lands
					// in Red, so the tile ends as RedFlower.
					if (desertProb >= 0 && desertProb < Grass3DProbGreens && inCluster(x, z, 31, Gras3DClusterProbGreens))
						block = new Block(BlockTypes.Grass3D);
					desertProb -= Grass3DProbGreens;

					if (grass3dProb >= 0 && grass3dProb < StraightGrassGreensProb && inCluster(x, z, 31, StraightGrassGreensClusterProb))
						block = new Block(BlockTypes.StraightGrass);
					grass3dProb -= StraightGrassGreensProb;

					if (straightGrassProb >= 0 && straightGrassProb < BloomingGrassGreensProb && inCluster(x, z, 31, BloomingGrassGreensClusterProb))
						block = new Block(BlockTypes.BloomingGrass);
					straightGrassProb -= BloomingGrassGreensProb;

					if (greensFlowerProb >= 0 && greensFlowerProb < GreensFlowerProb && inCluster(x, z, 31, GreensFlowerClusterProb))
						block = new Block(BlockTypes.LiliaFlower);
					greensFlowerProb -= GreensFlowerProb;

					if (floralProb >= 0 && floralProb < YellowFlowerProb)
						block = new Block(BlockTypes.YellowFlower, MOBTypes.Butterfly);
					floralProb -= YellowFlowerProb;

					if (floralProb >= 0 && floralProb < BlueFlowerProb)
						block = new Block(BlockTypes.BlueFlower);
					floralProb -= BlueFlowerProb;

					if (floralProb >= 0 && floralProb < RedFlowerProb)
						block = new Block(BlockTypes.RedFlower);
					floralProb -= RedFlowerProb;

					if (floralProb >= 0 && floralProb < RoseFlowerProb)
						block = new Block(BlockTypes.RoseFlower);
					floralProb -= RoseFlowerProb;

					if (floralProb >= 0 && floralProb < RoseBushProb)
						block = new Block(BlockTypes.RoseBush);
					floralProb -= RoseBushProb;
					break;
				//----------------------------------------
				// MOUNTAIN
				//----------------------------------------
				case Biome.Mountain:
					// Grass3D takes the first 19660 values of the roll (about 30%) when the column
					// is in a 153 cluster. The flowers and sequoia follow on the same roll, so a
					// tile gets at most one candidate from this chain.
					if (floralProb >= 0 && floralProb < Grass3DProb && inCluster(x, z, 31, 153))
						block = new Block(BlockTypes.Grass3D);
					floralProb -= Grass3DProb;

					if (floralProb >= 0 && floralProb < YellowFlowerProb)
						block = new Block(BlockTypes.YellowFlower, MOBTypes.Butterfly);
					floralProb -= YellowFlowerProb;

					if (floralProb >= 0 && floralProb < BlueFlowerProb)
						block = new Block(BlockTypes.BlueFlower);
					floralProb -= BlueFlowerProb;

					if (floralProb >= 0 && floralProb < RedFlowerProb)
						block = new Block(BlockTypes.RedFlower);
					floralProb -= RedFlowerProb;

					if (floralProb >= 0 && floralProb < RoseFlowerProb)
						block = new Block(BlockTypes.RoseFlower);
					floralProb -= RoseFlowerProb;

					if (floralProb >= 0 && floralProb < RoseBushProb)
						block = new Block(BlockTypes.RoseBush);
					floralProb -= RoseBushProb;

					if (floralProb >= 0 && floralProb < LiliaProb)
						block = new Block(BlockTypes.LiliaFlower);
					floralProb -= LiliaProb;

					if (floralProb >= 0 && floralProb < SequoiaPlantProb)
						block = new Block(BlockTypes.SequoiaPlant);
					floralProb -= SequoiaPlantProb;
					break;
				//----------------------------------------
				// JUNGLE
				//----------------------------------------
				case Biome.Jungle:
					// Jungle uses dis 53 for grass clusters and 12 for bush clusters, so those
					// patches are laid out apart from the 31-offset Grass3D patches.
					if (floralProb >= 0 && floralProb < JungleGrassProb && inCluster(x, z, 53, JungleGrassClusterProb))
						block = new Block(BlockTypes.JungleGrass);
					floralProb -= JungleGrassProb;

					if (floralProb >= 0 && floralProb < Grass3DProb && inCluster(x, z, 31, Gras3DClusterProb))
						block = new Block(BlockTypes.Grass3D);
					floralProb -= Grass3DProb;

					// Tree and bush saplings each take a 52-wide band, about 1/1260, right after
					// the two grass bands.
					if (floralProb >= 0 && floralProb < JungleBushPlantProb)
						block = new Block(BlockTypes.JungleTreePlant);
					floralProb -= JungleBushPlantProb;

					if (floralProb >= 0 && floralProb < JungleBushPlantProb)
						block = new Block(BlockTypes.JungleBushPlant);
					floralProb -= JungleBushPlantProb;

					if (floralProb >= 0 && floralProb < JungleBushGreenProb && inCluster(x, z, 12, JungleBushClusterProb))
						block = new Block(BlockTypes.JungleBushGreen);
					floralProb -= JungleBushGreenProb;

					if (floralProb >= 0 && floralProb < JungleFlowerProb)
						block = new Block(BlockTypes.JungleFlower);
					floralProb -= JungleFlowerProb;

					if (floralProb >= 0 && floralProb < LiliaProb)
						block = new Block(BlockTypes.LiliaFlower);
					floralProb -= LiliaProb;
					break;
				//----------------------------------------
				// OAK_FOREST
				//----------------------------------------
				case Biome.OakForest:
					if (floralProb >= 0 && floralProb < Grass3DProb && inCluster(x, z, 31, Gras3DClusterProb))
						block = new Block(BlockTypes.Grass3D);
					floralProb -= Grass3DProb;

					if (floralProb >= 0 && floralProb < OakPlantProb)
						block = new Block(BlockTypes.OakTreePlant);
					floralProb -= OakPlantProb;

					if (floralProb >= 0 && floralProb < YellowFlowerProb)
						block = new Block(BlockTypes.YellowFlower, MOBTypes.Butterfly);
					floralProb -= YellowFlowerProb;

					if (floralProb >= 0 && floralProb < BlueFlowerProb)
						block = new Block(BlockTypes.BlueFlower);
					floralProb -= BlueFlowerProb;

					if (floralProb >= 0 && floralProb < RedFlowerProb)
						block = new Block(BlockTypes.RedFlower);
					floralProb -= RedFlowerProb;

					if (floralProb >= 0 && floralProb < RoseFlowerProb)
						block = new Block(BlockTypes.RoseFlower);
					floralProb -= RoseFlowerProb;

					if (floralProb >= 0 && floralProb < RoseBushProb)
						block = new Block(BlockTypes.RoseBush);
					floralProb -= RoseBushProb;

					if (floralProb >= 0 && floralProb < LiliaProb)
						block = new Block(BlockTypes.LiliaFlower);
					floralProb -= LiliaProb;
					break;
				//----------------------------------------
				// PLAINS_FOREST
				//----------------------------------------
				case Biome.PlainsForest:
					if (floralProb >= 0 && floralProb < Grass3DProb && inCluster(x, z, 31, Gras3DClusterProb))
						block = new Block(BlockTypes.Grass3D);
					floralProb -= Grass3DProb;

					if (floralProb >= 0 && floralProb < YellowFlowerProb)
						block = new Block(BlockTypes.YellowFlower, MOBTypes.Butterfly);
					floralProb -= YellowFlowerProb;

					if (floralProb >= 0 && floralProb < BlueFlowerProb)
						block = new Block(BlockTypes.BlueFlower);
					floralProb -= BlueFlowerProb;

					if (floralProb >= 0 && floralProb < RedFlowerProb)
						block = new Block(BlockTypes.RedFlower);
					floralProb -= RedFlowerProb;

					// Each sapling band is 52 wide. Since all bands here share one roll, a tile
					// can be a flower or a sapling but never both.
					if (floralProb >= 0 && floralProb < ApplePlantProb)
						block = new Block(BlockTypes.AppleTreePlant);
					floralProb -= ApplePlantProb;

					if (floralProb >= 0 && floralProb < BirchPlantProb)
						block = new Block(BlockTypes.BirchPlant);
					floralProb -= BirchPlantProb;

					if (floralProb >= 0 && floralProb < PoplarPlantrProb)
						block = new Block(BlockTypes.PoplarPlant);
					floralProb -= PoplarPlantrProb;

					if (floralProb >= 0 && floralProb < RoseFlowerProb)
						block = new Block(BlockTypes.RoseFlower);
					floralProb -= RoseFlowerProb;

					if (floralProb >= 0 && floralProb < RoseBushProb)
						block = new Block(BlockTypes.RoseBush);
					floralProb -= RoseBushProb;

					if (floralProb >= 0 && floralProb < LiliaProb)
						block = new Block(BlockTypes.LiliaFlower);
					floralProb -= LiliaProb;
					break;
				//----------------------------------------
				// DESERT_MOUNTAIN
				//----------------------------------------
				case Biome.DesertMountain:
					// Desert bushes take the first 30% of the roll in 31-offset clusters. A roll
					// inside that band but outside a cluster still moves past the band, and the
					// tile stays Sunlit.
					if (floralProb >= 0 && floralProb < DesertBushesProb && inCluster(x, z, 31, DesertBushClusterProb))
						block = new Block(BlockTypes.DesertBush);
					floralProb -= DesertBushesProb;

					if (floralProb >= 0 && floralProb < ForgottenBushProb)
						block = new Block(BlockTypes.ForgottenBushes);
					floralProb -= ForgottenBushProb;

					if (floralProb >= 0 && floralProb < AcaciaPlantProb)
						block = new Block(BlockTypes.AcaciaPlant);
					floralProb -= AcaciaPlantProb;
					break;
				//----------------------------------------
				// DESERT
				//----------------------------------------
				case Biome.Desert:
					if (floralProb >= 0 && floralProb < DesertBushesProb && inCluster(x, z, 31, DesertBushClusterProb))
						block = new Block(BlockTypes.DesertBush);
					floralProb -= DesertBushesProb;

					if (floralProb >= 0 && floralProb < BaobabPlantProb)
						block = new Block(BlockTypes.BaobabPlant);
					floralProb -= BaobabPlantProb;

					if (floralProb >= 0 && floralProb < CactusPlantProb)
						block = new Block(BlockTypes.CactusPlant);
					floralProb -= CactusPlantProb;
					break;
				//----------------------------------------
				// BEACH
				//----------------------------------------
				case Biome.Beach:
					// Beach has a single palm band, 52 of 65536.
					if (floralProb >= 0 && floralProb < CoconutPlantProb)
						block = new Block(BlockTypes.PalmPlant);
					floralProb -= CoconutPlantProb;
					break;
				//----------------------------------------
				// THUNDRA
				//----------------------------------------
				case Biome.Thundra:
					// Thundra has no ground cover, only three 52-wide sapling bands.
					if (floralProb >= 0 && floralProb < EvergreenPlantProb)
						block = new Block(BlockTypes.Spruce);
					floralProb -= EvergreenPlantProb;

					if (floralProb >= 0 && floralProb < PinePlantProb)
						block = new Block(BlockTypes.Pine);
					floralProb -= PinePlantProb;

					if (floralProb >= 0 && floralProb < SequoiaPlantProb)
						block = new Block(BlockTypes.SequoiaPlant);
					floralProb -= SequoiaPlantProb;
					break;
				// Any biome without a case here leaves the surface cell Sunlit.
				default:
					block = new Block(BlockTypes.Sunlit);
					break;
			}

			if (block.id != BlockTypes.None.id)
			{
				//----------------------------------------
				// CAVES
				//---------------------------------------  caves
				if (area.height > 5 && area.volcanoOrCloud <= 0.1f || y < area.height - 10)
				{
					Vector3 d;
					// Uses the same cave condition and formula as Litosphere, but one cell lower
					// and without the melt term. If that cell tests hollow, the surface cell
					// becomes Sunlit, so nothing is placed over a carved opening.
					d = noise3d.Noise3(x * CaveX, (y - 1) * (CaveY), z * CaveZ); // asegurarse de que no hay caves a 1 del biosfera
					float cave = d.x * d.x + d.y * d.y - Mathf.Clamp01(d.z - 0.7f) * 0.2f;

					if (cave < CaveDensity)
						return new Block(BlockTypes.Sunlit);
				}
			}
			return block;
		}

		/// <summary>
		/// Order matters: the depth test runs first, the surface cell goes to Biosphere only when
		/// it is above the water line, and only then are cells under the surface or water
		/// classified. With height 40 and waterHeight 50, y = 40 is neither biosphere nor under 40,
		/// so it is Water, as is y = 49 (Ice at temperature 0 or below), while y = 50 is Sunlit.
		/// With height 60 and waterHeight 50, y = 60 is Biosphere and y = 55 is Sunlit. When height
		/// equals waterHeight, the surface cell is Sunlit.
		/// </summary>
		public Block GenerateBlock(int x, int y, int z, ref SurfaceProperties area)
		{
			//--------------------------------------------
			// UNDER DEPTH
			//--------------------  UNDER DEPTH, BEDROCK...  
			if (y < area.depth)
				return new Block(BlockTypes.Sunlit);

			//--------------------------------------------
			// IS BIO
			//----------------------------------------- BIOSPHERE
			if (y == area.height && area.height > area.waterHeight)
				return Biosphere(x, y, z, ref area);

			//--------------------------------------------
			// IS LIT
			//---------------------------------  GROUND
			else if (y < area.height)
				return Litosphere(x, y, z, ref area);

			//--------------------------------------------
			// WATER SURFACE
			//------------------------- WATER
			if (y < area.waterHeight)
				return Hidrosphere(x, y, z, ref area);

			//--------------------------------------------
			// ATMOSPHERE ABOVE
			//---------------------------------  APIRE  ABOVE 
			return new Block(BlockTypes.Sunlit);
		}
	}
}
