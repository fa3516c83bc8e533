/*
 * Serializable loot entry made of an item name, a data byte and a count.
 */
using System;

namespace Syravia.Terrain {
	[Serializable]
	public struct LootItem {
		public string name;
		public byte data;
		public int count;
	}
}
