/*
 * Builds one SurfaceProperties per (x,z) column for the lower, Hades-biome layer. The point is
 * first warped by Noise2. Ridged relief, a 3D-noise offset and sinkhole floors shape the height. A
 * separate noise mix becomes the depth value. Lava rivers cut channels, and columns left under the
 * base level -2 become lava sea.
 */
using System;
using Syravia.MathLib;
using UnityEngine;
 
 namespace Syravia.Terrain.generator
 {
	public class MantleMapGenerator:IMapGenerator
	{
		private Noise2D noise;
		private Noise3D noise3d;
		
		public MantleMapGenerator(Prng prng)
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
		/// Same ridged octaves as the surface layer, with lower weights of 25, 12 and 4.
		/// </summary>
		private float mountainTerrain(double x,double z)
		{
			float n;
			float m;
			
			n=noise.Noise(x*0.002+10,z*0.002+10);
			m=(0.5f-Math.Abs(n))*25;
			n=noise.Noise(x*0.0035+30,z*0.0035+30);
			m+=(0.5f-Math.Abs(n))*12;
			n=noise.Noise(x*0.007+50,z*0.007+50);
			m+=(0.5f-Math.Abs(n))*4;
		
			return m;
		}
		
		//genera un terreny de desert sempre que el valor de entrada sigui >=0, en valors negatius nomes relliscades baixes (alemanys jeje)
		private float desertTerrain(double x,double z)
		{
			float result;
			
			Vector2 noise2=noise.Noise2(x*0.001f+10f,z*0.001f+10f);
			Noise2D.Value val=noise.DNoise(x*0.0005f+noise2.x*0.3f,z*0.007f+noise2.y*0.3f);
			result=val.value*5+val.dx*2;
			
			//deixa desfer el terreny pla de desert si hi ha relliscada negativa.
			if(result<0)
			{
				result*=0.3f;
			}
			
			return result;
		}
		
		//interpola un valor v de min a max pel rango -1 i 1
		static float nLerp(float v, float min,float max)
		{
			float a;
			float b;
					
			a=(max-min)*0.5f;
			b=(max+min)*0.5f;
			v=v*a+b;
			return v;
		}

		public SurfaceProperties GetArea(int x, int z)
		{	
			Biome bioma=Biome.Hades;//bioma de ref es cambiara en otr capa
		
			// X and Z shift by up to 7*n2 for most lookups, but the 3D-noise and sinkhole lookups
			// use the raw x and z.
			Vector2 n2=noise.Noise2(x*0.013+10,z*0.013+10);
			double X=x+n2.x*7f;
			double Z=z+n2.y*7f;
			
			float temper=nLerp(noise.Noise(X*0.0017+10,Z*0.0017+10),-15,45);
			// Maps noise -1..1 onto 0..100. Rivers need it above 30 and reach full strength at 50.
			float temper2=(noise.Noise(X*0.0009+50,Z*0.0009+50)+1)*50;
			
			
			float warpVal=noise.Noise(X*0.003+500,Z*0.003+500);
			//******************terreno mantel
			float mantelterr=mountainTerrain(X,Z);
			
			// Positive values are scaled by 0.4. The |rios|-1 term is never positive while
			// |rios|≤1 and adds up to 15 of extra depth. The result is returned as depth.
			float rriu=noise.Noise(X*0.004,Z*0.004)-0.5f;
			rriu*=50;
			if(rriu>0)
				rriu*=0.4f;
			
			float rios=noise.Noise(X*0.021,Z*0.021);
			if(rios<0)
				rios=-rios;
			rriu+=(rios-1)*15;
			
			//***********************aplicar perlin 3d a mantell
			float ter=noise3d.Noise(x*0.005+100,mantelterr*nLerp(warpVal,0.1f,0.15f),z*0.005+100);
			mantelterr+=ter*7;
			
			//************cuevas hades
			float sinkhole=0; //sumideros

					//hoyos			
			Noise2D.Value sio=noise.DNoise(x*0.0021f,z*0.0021f);
			if(-0.69f>sio.value)
			{
				float siotmp=1.0f/(sio.value+1.09f);
				
				sinkhole=0.9f-(sio.dx*sio.dx+sio.dy*sio.dy)*0.1f;
				sinkhole*=Mathf.InverseLerp(-2,0,mantelterr);
				siotmp-=2.5f;
				if(siotmp<0)
					siotmp=0;
				
				float siotmp2=siotmp*15-30;
				if(sinkhole>0.88f)
				{
					siotmp2-=(sinkhole-0.88f)*150;
					siotmp2-=2;
				}

				if(sinkhole>0.89f && siotmp2>mantelterr)
					sinkhole=1;
				
				if(siotmp2>mantelterr-2 && Mathf.Clamp01(0.15f-Mathf.Abs(noise.Noise(sio.dx*1.3*sinkhole*sinkhole+x*0.0021f,sio.dy*1.3*sinkhole*sinkhole+z*0.0021f)))>0.01f)
				{
					siotmp2-=2;
					sinkhole=0.95f;
				}
				
				
				if(siotmp2<=mantelterr-5)
					sinkhole=0;
				
				
				mantelterr=Mathf.Max(mantelterr,siotmp2);
			}
			else
				sinkhole=0;
			
			//asignar biomas
			
			//*************rios**********************
			float waterheight=-2;
			float r=Mathf.Clamp01(0.1f-Mathf.Abs(noise.Noise(X*0.003f+10,Z*0.003f+10)))*Mathf.InverseLerp(30,50,temper2);
			if(r>0 && bioma!=Biome.Bridge)
			{
				// The channel is cut at most 6 deep, and water sits just under the original
				// surface.
				waterheight=Mathf.Max(mantelterr-1,waterheight);
				mantelterr-=r*60;
				bioma=Biome.LavaRiver;
			}

			//***********mares de lava
			if(mantelterr<waterheight && waterheight<=-2)
				bioma=Biome.LavaSea;
			
			//**************cassetejat extra
			temper-=Mathf.Clamp(mantelterr,0,150)*0.2f;
			
			// sinkHole is always 0 here, and volcanoOrCloud carries the sinkhole factor scaled by
			// 100.
			return new SurfaceProperties{height= (short)mantelterr,
										 depth=(short)rriu,
										 waterHeight=(short)waterheight,
										 sinkHole= 0,
										 volcanoOrCloud=(byte)(sinkhole*100),
										 biome=bioma,
										 temperature= (sbyte)temper
										};
		}
	}
}
