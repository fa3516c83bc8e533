/*
 * Describes one placed terrain feature by its kind, integer grid position, height and radius, and
 * holds the grid-size constants and a radius constant for most kinds.
 */
namespace Syravia.Terrain.generator {

	public struct TreeProperties {
		/// <summary>
		/// None is the first member, so a zero-initialised TreeProperties holds no feature.
		/// </summary>
		public enum TreeType {
			None,
			Apple,
			Cactus,
			Seaweed,
			YellowCoral,
			Birch,
			Coconut,
			Baobab,
			Pine,
			Spruce,
			AngelOak,
			Bush,
			Acacia,
			SwampTree,
			JungleBush,
			Poplar,
			AngleTree,
			ForgottenTree,
			Clouds,
			ForgottenBush,
			AtlantisRuins
		}

		/// <summary>
		/// The grid is 8 by 8, each log constant is its base-2 exponent (1 &lt;&lt; 3 = 8), and
		/// each mask is size minus one, so x &amp; 7 and x &gt;&gt; 3 split coordinate 21 into
		/// offset 5 and cell 2.
		/// </summary>
		public const int TreeXGrid = 8;
		public const int TreeZGrid = 8;
		public const int TreeLogXGrid = 3;
		public const int TreeLogZGrid = 3;
		public const int TreeXMask = 7;
		public const int TreeZMask = 7;
		public const float AppleTreeRadius = 10.1f;
		public const float CoconutRadius = 4.5f;
		public const float CactusRadius = 9f;
		public const float YellowCoralRadius = 10.5f;
		public const float BushRadius = 10.5f;
		public const float AcaciaTreeRadius = 26.1f;
		public const float BaobabTreeRadius = 25.1f;
		public const float PineTreeRadius = 24.1f;
		public const float SpruceTreeRadius = 12.1f;
		public const float AngelOakTreeRadius = 64f;
		public const float SwampTreeRadius = 30f;
		public const float JungleBushRadius = 15f;
		public const float PoplarTreeRadius = 10f;
		public const float AngleTreeRadius = 30f;
		public const float ForgottenTreeRadius = 64f;
		/// <summary>
		/// Evaluates to 70, the largest radius here.
		/// </summary>
		public const float CloudsRadius = 14f * 5;
		public const float ForgottenBushRadius = 15.5f;
		public const float AtlantisRuinsRadius = 15f;
		public const float SeaweedRadius = 1f;

		public TreeType tree;
		public int treex;
		public int treez;
		public float height;
		public float radius;
	}

}
