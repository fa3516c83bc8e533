/*
 * Leaf block type that passes every constructor argument unchanged to TrColoredBlockType and
 * reports itself as on fire whatever its data byte holds.
 */
using Syravia.MathLib;
using Syravia.Terrain.generator;
using UnityEngine;

namespace Syravia.Terrain.chunk {
	public class RedLeaves : TrColoredBlockType {

		/// <summary>
		/// The defaults describe a solid, diggable, self-culling cube. All texture indices are -1,
		/// the physical material is 2, all strengths are 3 and the dig sound is grass.
		/// connectToTorch is passed by name.
		/// </summary>
		public RedLeaves (string name, bool solid = true, bool liquid = false, bool diggable = true, bool scoopable = false,
			bool spawner = false, bool selfCull = true, BlockLight? opacity = null, byte material = 0,
			short texture = -1, short topTexture = -1, short bottomTexture = -1,
			short leftTexture = -1, short rightTexture = -1, short frontTexture = -1, short backTexture = -1,
			BlockLight? light = null,
			int physicalMaterial = 2, float strength = 3, float shovelstrength = 3, float axestrength = 3, float hammerstrength= 3,
			DigSound digSound = DigSound.Grass, bool connectToFence = false, bool interactive = false,
			Shape shape = Shape.Cube, bool visible = true, int model = 0, float flamable = 0,
			float burnEnergy = 0f, bool connectToTorch = false
		)
			: base(name, solid, liquid, diggable, scoopable, spawner, selfCull, opacity, material,
				texture, topTexture, bottomTexture, leftTexture, rightTexture, frontTexture, backTexture,
				light, physicalMaterial, strength, shovelstrength, axestrength, hammerstrength, digSound, connectToFence, interactive,
				shape, visible, model, flamable, burnEnergy, connectToTorch: connectToTorch)
		{

		}

		/// <summary>
		/// The data byte is ignored and the result is true for every value. Any caller that tests
		/// IsOnFire therefore sees every red-leaves block as burning.
		/// </summary>
		public override bool IsOnFire(byte data) {
			return true;
		}

	}
}
