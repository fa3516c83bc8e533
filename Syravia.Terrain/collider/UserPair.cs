namespace Syravia.Terrain.collider {
	/// <summary>
	/// 
	/// Data for a single user bin element.
	/// 
	/// </summary>
	public struct UserPair {
		/// <summary>
		/// Pairs two object ids of the same ushort range as SweepAndPrune.
		/// </summary>
		public ushort mID0;
		public ushort mID1;
	}
}
