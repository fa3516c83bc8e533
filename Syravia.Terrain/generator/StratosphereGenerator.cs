/*
 * Generador de la Stratosfera
 * 
 */
 
 using Syravia.MathLib;
 using Syravia.Terrain.chunk;
 using UnityEngine;
 
 namespace Syravia.Terrain.generator{
	public class StratosphereGenerator:IGroundGenerator
	{
		#region constantes extra

		//valor de probabilidad para que se genere un YellowFlower
		private const int YellowFlowerProb = 131;
		//valor de probabilidad para que se genere un blueflower
		private const int BlueFlowerProb = 131;
		//valor de probabilidad para que se genere un RedFlower
		private const int RedFlowerProb = 131;
		//valor de probabilidad para que se genere un RoseFlower
		private const int RoseFlowerProb = 65;
		//valor de probabilidad para que se genere un RoseBush
		private const int RoseBushProb = 65;
		//valor de probabilidad para que se genere un Liliaflower
		private const int LiliaProb = 65;
		//valor de probabilidad para que se genere el grass3D
		private const int Grass3DProb = 19660;
		//valor de probabilidad para que se genere el jungleGrass
		private const int JungleGrassProb = 19660;
		//valor de probabilidad para que se genere el ForgottenBush
		private const int ForgottenBushProb = 196;
		//valor de probabilidad para que se genere el JungleBushGreen
		private const int JungleBushGreenProb = 19660;
		//valor de probabilidad para que se genere el Jungle yelloFlower
		private const int JungleFlowerProb = 131;

		//valor de probabilidad para que se generen los plants de Biome.Acacia
		private const int AcaciaPlantProb = 32;

		//valor de probabilidad para que se generen los plants de 
		private const int ApplePlantProb = 32;

		//valor de probabilidad para que se generen los plants de 
		private const int BaobabPlantProb = 32;

		//valor de probabilidad para que se generen los plants de 
		private const int BirchPlantProb = 32;

		//valor de probabilidad para que se generen los plants de 
		private const int CactusPlantProb = 32;

		//valor de probabilidad para que se generen los plants de 
		private const int CoconutPlantProb = 32;

		//valor de probabilidad para que se generen los plants de 
		private const int EvergreenPlantProb = 32;

		//valor de probabilidad para que se generen los plants de 
		private const int JunglePlantProb = 32;

		//valor de probabilidad para que se generen los plants de 
		private const int OakPlantProb = 32;

		//valor de probabilidad para que se generen los plants de 
		private const int PinePlantProb = 32;

		//valor de probabilidad para que se generen los plants de 
		private const int PoplarPlantrProb = 32;

		//valor de probabilidad para que se generen los plants de 
		private const int JungleBushPlantProb = 32;

		//probabilidad de que se genere el grass3d en la zona
		private const int Gras3DClusterProb = 153;
		//probabilidad de que se genere jungleGrass en la zona
		private const int JungleGrassClusterProb = 153;
		//probabilidad de que se genere jungleBush en la zona
		private const int JungleBushClusterProb = 153;

		//nivel donde empieza a aparecerhumo en el firmamento
		private const int CloudLevel = -25;

		//funcion clamp propia
		private static float clamp(float v, float min, float max)
		{

			return v < min ? min: v> max ? max : v;
		}

		#endregion

        /// <summary>
        /// The chance constants are widths of consecutive slots in the 0..65535 range of the ore
        /// hash; their order in Litosphere sets which ore each slot gives.
        /// </summary>
        public const ushort GoldChance = 163; //Average of two every chunk
        public const ushort KryptoniteChance = 98;//1 en cada 2048blocks
        public const ushort KloriumChance = 98;  
        public const ushort IronChance = 196; //One every chunk, maybe 2.
        public const ushort CoalChance = 262;
        public const ushort RubyChance = 65;
        public const ushort EmeraldChance = 65;
        public const ushort SaphireChance = 65;
        public const ushort RubyChanceSur = 19;
        public const ushort EmeraldChanceSur = 19;
        public const ushort SaphireChanceSur = 19;
        public const ushort SulphurChance = 458;//one every 2 chunks
        public const float CaveX = 0.0055f;
        public const float CaveY = 0.011f;
        public const float CaveZ = 0.0055f;
        public const float CaveDensity = 0.015f;
        private const float HEIGHTDENSITYADJUST = -0.05f;

        private const int HellDepth = -300;
        private const int MoriaDepth= -150;
        private const int ForgottenSkyHeight = 150;
        private const int ForgottenSkyThickness = 3;
        private Noise3D noise3d;
        private readonly Prng prng;

        public StratosphereGenerator(Prng prng)
        {
            this.prng=prng;
            noise3d=new Noise3D(prng);
        }

        private Block Litosphere(int x,int y,int z, ref SurfaceProperties area)
        {
			//precalculem x,y,z entre 4
			int xf=x>>2;
			int yf=y>>2;
			int zf=z>>2;

			//contemplem la posibilidad de crear terreinos especiales
			switch(area.biome)
			{
			case Biome.Bridge:
				return new Block(BlockTypes.ClearStone);
				
			case Biome.River:
				if(y>area.height-3)
					return new Block(BlockTypes.Sand);
				break;
			case Biome.Stratosphere:
			case Biome.SkyTown:
				if (y>area.height-2)
					return new Block(BlockTypes.Sod);
				if (y>area.height-3)
					return new Block(BlockTypes.Dirt);
				break;
			}

			//creacion de mates y minerales de la plat. hasta -150
			int val=(int)((prng.HashToByte(xf+10,yf+10,zf+10)<<8)+prng.HashToByte(zf,xf,yf)+(prng.HashToByte(y+17,z+17,x+17)-128)*0.3f);
			// todo lo que no siga en la lista, pierre.
			if(val>=0 && val<GoldChance && prng.HashToByte(x+27,z+27,y+27)<90)
				return new Block(BlockTypes.Gold);
			// Each step shifts val past the slot just tested, so later ores are checked against
			// their own slot; reordering the checks changes every ore's range.
			val-=GoldChance;
			if(val>=0 && val<IronChance && prng.HashToByte(x+31,z+31,y+31)<90)
				return new Block(BlockTypes.Iron);
			val-=IronChance;
			if(val>=0 && val< KryptoniteChance && prng.HashToByte(x+31,z+31,y+31)<90)
				return new Block(BlockTypes.Cryptonite);
			val-=KryptoniteChance;
			if(val>=0 && val< KloriumChance && prng.HashToByte(x+31,z+31,y+31)<90)
				return new Block(BlockTypes.Klorium);
			val-=KloriumChance;
			//Minerales
			if(val>=0 && val< RubyChance && y<-50 && prng.HashToByte(x+31,z+31,y+31)<60)
				return new Block(BlockTypes.RedCrystals);
		    val-=RubyChance;
			if(val>=0 && val< EmeraldChance && y<-50 && prng.HashToByte(x+31,z+31,y+31)<60)
				return new Block(BlockTypes.GreenFluorite);
		    val-=EmeraldChance;
			if(val>=0 && val< SaphireChance && y<-50 && prng.HashToByte(x+31,z+31,y+31)<60)
				return new Block(BlockTypes.BlueCrystals);
		    val-=SaphireChance;

			return new Block(BlockTypes.Rock);
        }
		

        private Block Hidrosphere(int x, int y,int z, ref SurfaceProperties area)
        {
			if(area.temperature<0 && y>=area.waterHeight-1 && y>0)
				return new Block(BlockTypes.Ice);
			return new Block(BlockTypes.Water);
        }

		//sirve para comprobar si el script se ubica en un cluster para generar grass yungle y cosas asi
		private bool inCluster(int x,int z, int dis, int probability)
		{
			x=x+dis;
			z=z+dis;
			
			// Three 16-block cell hashes with different offsets are summed (0 to 765), so clusters
			// have uneven edges; lower probability means fewer clusters.
			return prng.HashToByte(x+7>>4,z+7>>4)+prng.HashToByte(x+3>>4,z+3>>4)+prng.HashToByte(x+11>>4,z>>4)<probability;
			
		}

        private Block Biosphere(int x,int y,int z, ref SurfaceProperties area)
        {
			//definimos el codigo hash
			int val=(prng.HashToByte(x+10,z+10)<<8)+prng.HashToByte(z,x);

			//atmosfera de defecto para todas las zonas
			Block blk= new Block(BlockTypes.Sunlit);
			switch(area.biome)
			{
			case Biome.Stratosphere:
			//creacion de zonas y bultos de hierba
				if(val>=0 && val< Grass3DProb && inCluster(x,z,31,Gras3DClusterProb))
					blk= new Block(BlockTypes.Grass3D);
				// Later matches overwrite blk, but the slots do not overlap, so at most one plant
				// is chosen.
				val-=Grass3DProb;
				//creacion de plantas
				if(val>=0 && val< YellowFlowerProb)
					blk= new Block(BlockTypes.YellowFlower, MOBTypes.Chick);
				val-=YellowFlowerProb;
				if(val>=0 && val< BlueFlowerProb)
					blk= new Block(BlockTypes.BlueFlower);
				val-=BlueFlowerProb;
				if(val>=0 && val< RedFlowerProb)
					blk=new Block(BlockTypes.RedFlower);
				val-=RedFlowerProb;
				if(val>=0 && val< RoseFlowerProb)
					blk= new Block(BlockTypes.RoseFlower);
				val-=RoseFlowerProb;
				if(val>=0 && val< RoseBushProb)
					blk= new Block(BlockTypes.RoseBush);
				val-=RoseBushProb;
				if(val>=0 && val< LiliaProb)
					blk= new Block(BlockTypes.LiliaFlower);
				val-=LiliaProb;
				
				break;
			case Biome.Bridge:
				if(area.depth>= area.height-1)
					blk= new Block(BlockTypes.ClearStone);
				break;
			default://terrenos de no generado
				blk= new Block(BlockTypes.Sunlit);
				break;
			}

			//devolvemos el bloque generado
			return blk;
        }


		public Block GenerateBlock(int x,int y,int z, ref SurfaceProperties area)
		{
			// **********************Esto permite generar capas a un mismo nivel***********
			//water
			if(area.depth> area.height && 
			   area.waterHeight> area.depth && 
			   y<area.waterHeight)
				return Hidrosphere(x,y,z, ref area);
			//clouds
			if(y<area.depth && 
			   y>(CloudLevel-area.volcanoOrCloud*0.6f) &&
			   y<(CloudLevel+area.volcanoOrCloud))
				return new Block(BlockTypes.Clouds);
			//nigu nigu maximo
			if(y < area.depth &&
			   area.depth < area.height)
				return new Block(BlockTypes.None);
			// A column whose lower bound reaches its height has no solid layer and is all open
			// air.
			if(area.depth>=area.height)
				return new Block(BlockTypes.Sunlit);
			// **************************************************************************
			if(y==area.height && area.height>area.waterHeight)
				return Biosphere(x,y,z,ref area);
			if(y<area.height)
				return Litosphere(x,y,z, ref area);
			if(y< area.waterHeight)
				return Hidrosphere(x,y,z, ref area);
			return new Block(BlockTypes.Sunlit);
		}
	}
}
