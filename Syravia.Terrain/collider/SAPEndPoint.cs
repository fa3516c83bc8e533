/*
 * Stores a sweep-and-prune endpoint as a box id, flag bits and a position kept in FloatConverter's
 * encoded uint form. SetValue and GetValue convert on each access.
 */
using System;
using Syravia.MathLib;
using Syravia.Terrain.util;
using UnityEngine;

namespace Syravia.Terrain.collider
{
    /// <summary>
    /// A single sweep and prune endpoint on an axis, either the minimal or maximum.
    /// </summary>
    public struct SAPEndPoint
    {
        [Flags] public enum Flag : ushort
        {
            MaxValue = 0x1,
            Delete = 0x2
        }

        public readonly ushort boxId;
        private Flag _flags;

        public Flag flags
        {
            get { return _flags; }
            private set { _flags = value; }
        }

        private uint value;

        public SAPEndPoint(ushort boxId, Flag flags, float value)
        {
            this.boxId = boxId;
            this._flags = flags;
            this.value = FloatConverter.Encode(value);
        }

        /// <summary>
        /// The flag is ORed in, so MaxValue is kept. As a struct method, Delete changes only the
        /// instance it is called on.
        /// </summary>
        public void Delete()
        {
            flags = flags | Flag.Delete;
        }

        public void SetValue(float value)
        {
            this.value = FloatConverter.Encode(value);
        }

        public float GetValue()
        {
            return FloatConverter.Decode(value);
        }
    }
}
