using System;
using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.generator{
public class StratosphereMapGenerator : IMapGenerator
{
	private Noise2D noise;
	private Noise3D noise3d;
	
	public StratosphereMapGenerator(Prng prng)
	{
		noise=new Noise2D(prng);
		noise3d=new Noise3D(prng);
	}

	//terenos pla pel mar
	private float flatTerrain(double x,double z)
	{
		return Math.Abs(noise.Noise(x*0.007,z*0.007))*4;
	}
	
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
		Biome bioma=Biome.Stratosphere;//bioma de ref
		
		Vector2 n2=noise.Noise2(x*0.013+10,z*0.013+10);
		// The coordinates are shifted by up to 5 blocks of noise so shapes are less grid-aligned;
		// the maze below still uses the raw x and z.
		double X=x+n2.x*5f;
		double Z=z+n2.y*5f;
		
		float temper=nLerp(noise.Noise(X*0.0017+10,Z*0.0017+10),-15,45);
		float temper2=(noise.Noise(X*0.0009+50,Z*0.0009+50)+1)*50;
		
		
		float warpVal=noise.Noise(X*0.003+500,Z*0.003+500);
		//*********************terreny platafroma
		float tmpterr=flatTerrain(X,Z)*(0.3f*warpVal+0.3f);
		//*******************************************************************terreny cel raso y atolls
		float atollval=warpVal;
		if(atollval<0)
		{
			atollval=-atollval;
		}
		// atollval is positive only where |warpVal| exceeds about 0.5; times 20 it becomes the
		// cloud band thickness read by the block generator.
		atollval-=0.5f;
		float noiseTmp2=noise.Noise(X*0.05+100,Z*0.05+100)*0.16f;
		atollval=(atollval+noiseTmp2)*20;
		if(atollval<0)
			atollval=0;
		
		float tmpres=tmpterr;
		
		//********************************terreny laberint Stratosphere
		Noise2D.Value n1=noise.DNoise(x*0.004,z*0.004);
		float noiseL=noise.Noise(x*0.004+500,z*0.004+500);
		// n3 is the lower bound of the sky island; where both noises are near zero it peaks at 35,
		// and it goes negative as they grow.
		float n3=(0.5f-(n1.value*n1.value+noiseL*noiseL))*70;
		if(temper>20 && n3<-15)
		{
			bioma=Biome.SkyTown;
		}
		
		if(n3<=0)
		{
			float tmp2=noise.Noise(X*0.021,Z*0.021);
			if(tmp2<0)
				tmp2=-tmp2;
			n3+=tmp2*0.8f*(2-n3);
		}
		
		float loberinto=n1.dx*n1.dx;
		loberinto=(loberinto-0.05f)*100;
		// Where the maze value drops below n3 the column becomes a bridge with height 0, and n3 is
		// capped so depth never exceeds it.
		if(loberinto<n3)
		{
			bioma=Biome.Bridge;
			tmpres=0;
		}
		n3=Mathf.Min(n3,loberinto);
		
		//***************rius
		float waterheight=-2;
		float r=Mathf.Clamp01(0.1f-Mathf.Abs(noise.Noise(X*0.003f+10,Z*0.003f+10)))*Mathf.InverseLerp(30,50,temper2);
		// Bridges are skipped so a river never cuts a maze walkway.
		if(r>0 && bioma!=Biome.Bridge)
		{
			waterheight=Mathf.Max(tmpres-1,waterheight);
			tmpres-=r*60;
			bioma=Biome.River;
		}		
		
		//*************cassetejat extra
		temper-=Mathf.Clamp(tmpres,0,150)*0.2f;
		
		return new SurfaceProperties{height= (short)tmpres,
									 depth=(short)n3,
									 waterHeight=(short)waterheight,
									 sinkHole= 0,
									 volcanoOrCloud=(byte)(atollval),
									 biome=bioma,
									 temperature= (sbyte)temper
									};
	}
}}
