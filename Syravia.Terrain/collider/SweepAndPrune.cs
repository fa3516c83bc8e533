using System;
using Syravia.Logger;
using UnityEngine;

namespace Syravia.Terrain.collider {
	/// <summary>
	/// Object ids are ushort while AddObject returns int, so ids must fit in 0..65535 before they
	/// are passed back.
	/// </summary>
	public interface SweepAndPrune {
		int AddObject(SAPBox collider);

		/// <summary>
		/// 
		/// Clips a motion against the world.
		/// 
		/// </summary>
		/// <param name="collider">
		/// 
		/// 
		/// <see cref="T:System.UInt16" />
		/// </param>
		/// <param name="delta">
		/// 
		/// <see cref="T:UnityEngine.Vector3" />
		/// </param>
		/// <returns>
		/// <see cref="T:UnityEngine.Vector3" />
		/// </returns>
		Vector3 ClipMovement(ushort collider, Vector3 delta);

		/// <summary>
		/// 
		/// Updates the state of an object in the simulation.
		/// 
		/// <para>
		/// collider : id of the object to update
		/// </para><para>
		/// 
		/// delta : The distance to move the object by (cannot move the object
		/// </para><para>
		/// more than limit units along this path, if no other colliders
		/// </para><para>
		/// are in the way).
		/// </para>
		/// </summary>
		/// <param name="collider">
		/// 
		/// 
		/// <see cref="T:System.UInt16" />
		/// </param>
		/// <param name="delta">
		/// 
		/// <see cref="T:UnityEngine.Vector3" />
		/// </param>
		void Update(ushort collider, Vector3 delta);

		/// <summary>
		/// The id passed here comes from AddObject.
		/// </summary>
		void RemoveObject(ushort collider);
	}
}
