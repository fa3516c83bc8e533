/*
 * Builds one SurfaceProperties per (x,z) column for the surface layer. It samples 2D noise fields
 * at several scales and offsets and turns them into three blend weights (mountainf,
 * desertmountain, oceans). The largest weight picks a first biome. Then terrain passes run in a
 * fixed order: flat, mountain, river, desert, 3D noise, cave, sinkhole and lake. Each pass reads
 * the height left by the one before. Last, water-depth and cold checks overwrite the biome, and
 * temperature drops with height. All noise comes from generators seeded by the one Prng given to
 * the constructor.
 */
using System;
using UnityEngine;
using Syravia.MathLib;

namespace Syravia.Terrain.generator
{
	public class LitosphereMapGenerator : IMapGenerator
	{
		private Noise2D noise;
		private Noise3D noise3d;
		public LitosphereMapGenerator (Prng prng)
		{
			noise=new Noise2D(prng);
			noise3d=new Noise3D(prng);
		}
		
		//terenos pla pel mar
		private float flatTerrain(double x,double z)
		{
			return Math.Abs(noise.Noise(x*0.007,z*0.007))*4;
		}
		
		/// <summary>
		/// Three ridged octaves: each (0.5-|n|)*w term peaks where the noise crosses zero, with
		/// weights 50, 24 and 13 at rising frequency.
		/// </summary>
		private float mountainTerrain(double x,double z)
		{
			float n;
			float m;
			
			n=noise.Noise(x*0.002+10,z*0.002+10);
			m=(0.5f-Math.Abs(n))*50;
			n=noise.Noise(x*0.0035+30,z*0.0035+30);
			m+=(0.5f-Math.Abs(n))*24;
			n=noise.Noise(x*0.007+50,z*0.007+50);
			m+=(0.5f-Math.Abs(n))*13;
		
			return m;
		}
		
		/// <summary>
		/// The sample point is warped by Noise2 and the dx slope term is added. Positive base
		/// height lifts the result by ten times its value, and the result is floored at 1. With
		/// value=0, dx=0 and base 0 the result is 0.6*6+0.2*2+5=9.
		/// </summary>
		private float desertTerrain(double x,double z,float baseheight)
		{
			float m;
			
			Vector2 v;
			v=noise.Noise2(x*0.001f+10,z*0.001f+10);
			Noise2D.Value val=noise.DNoise(x*0.0005f+v.x*0.3f,z*0.007f+v.y*0.3f);
			m=(val.value+0.6f)*6+(val.dx+0.2f)*2+5;

			
			m+=Mathf.Max(baseheight*10,0);
			
			if(m<1)
				m=1;
			
			return m;
		}
		
		//interpola un valor v de min a max pel rango -1 i 1
		static float nLerp(float v, float min,float max)
		{
			float a;
			float b;
					
			// Maps -1..1 linearly onto min..max: a is half the range, b the midpoint. With
			// (-15,45), a=30 and b=15, so -1 gives -15, 0 gives 15 and 1 gives 45. Inputs outside
			// -1..1 extrapolate.
			a=(max-min)*0.5f;
			b=(max+min)*0.5f;
			v=v*a+b;
			return v;
		}
		
		public SurfaceProperties GetArea(int x,int z)
		{
			Biome bioma=Biome.Greens;
			
			//definim les variables de relleu bàsic
			float l1=noise.Noise(x*0.00027,z*0.00027);
			// Positive continent values are squared, which flattens low land, then everything is
			// shifted up 0.02 and negatives are stretched by 1.6. Example: 0.5 gives 0.27, and
			// -0.1 gives -0.128.
			if(l1>0)l1*=l1;
			l1+=0.02f;
			if(l1<0)l1*=1.6f;
			
			double X=x;
			double Z=z;
			
			float volcan=noise.Noise(X*0.0045,Z*0.0045);
			
			float temper=nLerp(noise.Noise(X*0.0017+10,Z*0.0017+10),-15,45);
			float tmp2=noise.Noise(X*0.0009+50,Z*0.0009+50);
			float tmp3=noise.Noise(X*0.003+500,Z*0.003+500);

			float teraltura=l1*150;
			// This is a product of four ramps, each clamped to 0..1. The reversed ramps fall as
			// tmp2 rises past 0.12 and as l1 rises past 0.2. So mountainf is nonzero only for
			// temper>-10, l1 between -0.1 and 0.25 and tmp2<0.22.
			float mountainf=Mathf.InverseLerp(-10,-7,temper)*Mathf.InverseLerp(-0.1f,0.05f,l1)*Mathf.InverseLerp(0.22f,0.12f,tmp2)*Mathf.InverseLerp(0.25f,0.2f,l1);
			float desertmountain=Mathf.InverseLerp(0,0.2f,volcan)*(1-mountainf);
			// desertmountain is r*(1-mountainf) with r in 0..1, so oceans equals
			// (1-mountainf)(1-r) and is never negative, and the three weights sum to 1.
			float oceans=1-mountainf-desertmountain;
			
			
			// The biome goes to the strictly largest weight. On a tie none of the three blocks
			// runs and Greens stays.
			if(oceans>desertmountain && oceans>mountainf)
			{
				bioma=Biome.Greens;
				//tipos de bioma Oceánico
				if(temper>-5 && temper<35 && teraltura<30 && tmp2>0.1f)
					bioma=Biome.PlainsForest;
				
				if(teraltura<30 && teraltura>2 && tmp3<-0.35f && temper>8)
					bioma=Biome.HumanTown;
			}
			
			if(desertmountain>oceans && desertmountain>mountainf)
			{
				bioma=Biome.Mountain;
				//tipos de bioma Desertico
				if(teraltura<20)
					bioma=Biome.Greens;
				if(temper>5 && teraltura>50)
					bioma=Biome.Jungle;
				else if(temper>-10 && teraltura>10 && teraltura<60 && tmp2>-0.2f)
					bioma=Biome.OakForest;
				else if(temper>-5 && temper<35 && teraltura<30 && tmp2>0.1f)
					bioma=Biome.PlainsForest;
				
				if(teraltura>50 && tmp3<-0.4f && temper>10)
					bioma=Biome.HobbitTown;
			}
			
			if(mountainf>desertmountain && mountainf>oceans)
			{
				bioma=Biome.Desert;
				
				if(teraltura>2 && tmp3<-0.45f && temper>10)
					bioma=Biome.OrkTown;
			}
			
			float terdesert=0; //terreny de desert
			// l1*100 plus a lerp from -30 to -80 driven by tmp2 remapped to 0..1, clamped at 0 and
			// truncated. Example: l1=0.5 and tmp2=0 give 50-55, which clamps to 0.
			float waterheight=(int)Mathf.Max(0,l1*100+Mathf.Lerp(-30,-80,tmp2*0.5f+0.5f));//altura de l'aigua de referencia
			
			//aplicar terreny pla
			if(oceans>0)
			{
				terdesert=flatTerrain(X,Z)*oceans;
				
				// The tmp3 factor reaches zero at tmp3=-1, so flat relief vanishes there. Below
				// the water level it scales by 0.2 instead of 0.3.
				if(teraltura<waterheight)//si es part de la plataforma continental
					terdesert*=0.2f*tmp3+0.2f;
				else //si es fora 
					terdesert*=0.3f*tmp3+0.3f;
				
				teraltura+=terdesert;
			}
			
			//aplicar terreny de montanyes
			if(desertmountain>0)
			{
				float mountterr;
				mountterr=mountainTerrain(X,Z)*desertmountain;
				
				if(teraltura<waterheight)//si es part de la plataforma continental
					mountterr*=0.2f*tmp3+0.2f;
				else //si es fora 
					mountterr*=0.3f*tmp3+0.3f;
				
				teraltura+=mountterr;
			}
			
			//rius
			if(teraltura>waterheight && oceans>0 && mountainf<=0)
			{
				// r is positive only in the narrow band where |noise|<0.1. The cut is at most
				// 0.1*oceans*60=6. Water is set just under the old surface so the channel fills.
				float r=Mathf.Clamp01(0.1f-Mathf.Abs(noise.Noise(X*0.003f+10,Z*0.003f+10)))*oceans;
				if(r>0)
				{
					waterheight=Mathf.Max(teraltura-1,waterheight);
					teraltura-=r*60;
					bioma=Biome.River;
				}		
			}
			
			//terreny desert
			if(mountainf>0)
			{
				// This is nonzero only where volcan is below -0.6 and mountainf above 0.2.
				// desertTerrain takes l1 as its base height, and the result is blended into the
				// height by mountainf.
				float desert=Mathf.InverseLerp(-0.6f,-0.65f,volcan)*Mathf.InverseLerp(0.2f,0.3f,mountainf);
				float ma=Mathf.Lerp(desertTerrain(x,z,l1),teraltura,desert);
				teraltura=Mathf.Lerp(teraltura,ma,mountainf);
				if(desert>0.2f)
					bioma=Biome.DesertMountain;
			}
			

			
			//aplicar perlin 3d pel terreny
			if(oceans>0 || desertmountain>0)
			{
				// The vertical coordinate is height times 0.1..0.15 chosen by tmp3, so the
				// ±5-scaled offset changes with altitude.
				float ter=noise3d.Noise(x*0.005+100,teraltura*nLerp(tmp3,0.1f,0.15f),z*0.005+100);
				teraltura+=ter*5;
			}
			

			//cuevas
			float cave=0; //coves
			if(teraltura<0)
			{
				// Cave strength ramps to full at height -8. Carving needs cave>0.55 and l1<0. The
				// floor rises by (cave-0.55)*300, positive results are squashed by 0.2, 4 is
				// subtracted, and the height never drops below its previous value.
				cave=Math.Abs(noise.Noise(X*0.0018f,Z*0.0018f))*Mathf.InverseLerp(0,-8,teraltura);
				if(cave>0.55f && l1<0)
				{
					float substract=(cave-0.55f)*300;
					float prev=teraltura;
					teraltura+=substract;
					if(teraltura>0)
						teraltura*=0.2f;
					teraltura-=4;
					teraltura=Mathf.Max(teraltura,prev);
				}
			}
			
			//hoyos			
			float sinkhole=0; //sumideros
			Noise2D.Value sio=noise.DNoise(x*0.0021f,z*0.0021f);
			if(-0.69f>sio.value)
			{
				// At value -0.69 this is 1/0.4=2.5, so siotmp-2.5 is 0 at the rim and grows
				// inward. Example: -0.79 gives 3.33, then 0.83, which adds 12.5 to the floor.
				float siotmp=1.0f/(sio.value+1.09f);
				
				sinkhole=0.9f-(sio.dx*sio.dx+sio.dy*sio.dy)*0.1f;
				sinkhole*=Mathf.InverseLerp(-2,0,teraltura);
				siotmp-=2.5f;
				if(siotmp<0)
					siotmp=0;
				
				float siotmp2=siotmp*15+l1*100-30+terdesert*siotmp;
				if(sinkhole>0.88f)
				{
					siotmp2-=(sinkhole-0.88f)*150;
					siotmp2-=2;
				}

				if(sinkhole>0.89f && siotmp2>teraltura)
					sinkhole=1;
				
				if(siotmp2>teraltura-2 && Mathf.Clamp01(0.15f-Mathf.Abs(noise.Noise(sio.dx*1.3*sinkhole*sinkhole+x*0.0021f,sio.dy*1.3*sinkhole*sinkhole+z*0.0021f)))>0.01f)
				{
					siotmp2-=2;
					sinkhole=0.95f;
				}
				
				
				if(siotmp2<=teraltura-5)
					sinkhole=0;
				
				
				// Sinkholes only raise terrain, never lower it.
				teraltura=Mathf.Max(teraltura,siotmp2);
			}
			else
				sinkhole=0;
			
			// Clamp01(1-sinkhole) keeps lakes out of sinkholes.
			float lake=Mathf.InverseLerp(0,-0.1f,volcan)*Mathf.InverseLerp(0.2f,0.3f,tmp3)*Mathf.InverseLerp(-3,2,l1*100)*Mathf.Clamp01(1-sinkhole);
			if(lake>0)
			{
				float bases=noise.Noise(X*0.0017,Z*0.0017);
				lake=Mathf.InverseLerp(0.5f,0.6f,bases)*lake;
				if(lake>0)
				{
					float tmpnoi=Mathf.Clamp01(0.3f-Mathf.Abs(noise.Noise(X*0.005,Z*0.005)));
					lake-=tmpnoi*3;
				}
				
				// Above 0.45 both water and ground drop 30. Between 0.40 and 0.45 the water drops
				// only if it was below ground, so a submerged column keeps its level.
				if(lake>0.45f)
				{
					waterheight-=30;
					teraltura-=30;					
				}
				else if(lake>0.40f)
				{
					if(teraltura>waterheight)
						waterheight-=30;
					teraltura-=30;
				}
			}
			
			//asignar biomas
			if(teraltura<waterheight+2 && bioma!=Biome.River && bioma!=Biome.Desert)
				bioma=Biome.Beach;
			// Each deeper threshold overwrites the last. River and Desert are exempt here, but the
			// sea checks below override any biome where cave<0.6.
			if(teraltura<waterheight && bioma!=Biome.River && bioma!=Biome.Desert)
				bioma=Biome.Shore;
			if(teraltura<waterheight-3 && bioma!=Biome.River && bioma!=Biome.Desert)
			{
				if(temper>0)
					bioma=Biome.ShallowSea;
				else
					bioma=Biome.IceShallowSea;
			}
			if(teraltura<waterheight-20 && cave<0.6f)
			{
				if(temper>0)
					bioma=Biome.MediumSea;
				else
					bioma=Biome.IceMediumSea;
			}
			if(teraltura<waterheight-50 && cave<0.6f)
			{
				float wt=noise.Noise(X*0.004,Z*0.004)-0.5f;
				wt*=50;
				
				if(temper<45 && temper>=20 && wt>-30 && wt<=0)
					bioma=Biome.WaterTown;
				else if(temper>0)
					bioma=Biome.DeepSea;
				else
				{
					if(wt<-10)
						bioma=Biome.IceWaterTown;
					else
						bioma=Biome.IceDeepSea;
				}
				
				if(tmp3<-0.4f && temper>10)
					bioma=Biome.Atlantis;
			}
			
			//poles
			temper-=Mathf.Clamp(teraltura,0,150)*0.2f;

			// Height cools by 0.2 per unit up to 150, so at most 30 degrees. Example: height 100
			// lowers temper by 20.
			if(temper<0 && tmp2>0 && teraltura>=waterheight)
			{
				bioma=Biome.Thundra;
				if(teraltura>2 && tmp3<-0.45f && temper<-5)
					bioma=Biome.EskimoTown;
			}					
			
			if(temper<-9 && tmp2<=-0.6f )
				bioma=Biome.Rock;
			
			// Below zero only 30% of the depth counts. Height -50 gives a depth of -185, and
			// height 40 gives -210.
			float teraltNeg= (teraltura<0) ? -teraltura*0.3f : teraltura;
			
			// Casts truncate toward zero; a lake below 0 gives no sinkHole, and a sinkHole or
			// volcanoOrCloud factor above 2.55 would not fit in a byte.
			return new SurfaceProperties{height= (short)teraltura,
										 depth= (short)(-170f-teraltNeg),
										 waterHeight= (short)waterheight,
										 sinkHole= (byte)(Mathf.Max(lake,0)*100),
										 volcanoOrCloud= (byte)(sinkhole*100),
										 biome= bioma,
										 temperature= (sbyte)temper};
		}
	}
}
