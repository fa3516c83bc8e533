/*
 * Snow block type built on ColoredBlockType that becomes water whenever fire reaches it.
 */
using Syravia.MathLib;
using Syravia.Terrain.generator;
using UnityEngine;

namespace Syravia.Terrain.chunk {
	public class SnowBlock : ColoredBlockType {

		/// <summary>
		/// Arguments go to the base in the same order as RedLeaves passes them, except for an extra
		/// literal false placed after burnEnergy. That false is not one of this constructor's
		/// parameters, so callers cannot change it.
		/// </summary>
		public SnowBlock (string name, bool solid = true, bool liquid = false, bool diggable = true, bool scoopable = false,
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
				light, physicalMaterial, strength, shovelstrength, axestrength, hammerstrength,digSound, connectToFence, interactive,
				shape, visible, model, flamable, burnEnergy, false, connectToTorch: connectToTorch)
		{
		}

		/// <summary>
		/// The incoming block and its data are discarded. The result is always a new water block,
		/// so no state of the snow carries over.
		/// </summary>
		public override Block SetBlockFire(Block block) {
			return new Block(BlockTypes.Water);
		}

		/// <summary>
		/// The adjust value is ignored and the call forwards to SetBlockFire. Any contact with fire
		/// therefore gives the same water block, and a subclass that overrides SetBlockFire changes
		/// this path too.
		/// </summary>
		protected override Block TouchByFire(Block block, float adjust) {
			return SetBlockFire(block);
		}
	}
}
