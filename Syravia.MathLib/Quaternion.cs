/*
 * Represents a quaternion as four floats, with w as the scalar part and x, y, z as the i, j, k
 * parts. It supplies arithmetic, products built from the Hamilton product, norms, inversion, slerp
 * and conversion to and from angle-axis form. Operators and named methods return new values, so an
 * instance changes only through the w, x, y, z setters. Constructors take the scalar last, in the
 * same (x, y, z, w) order the static constants use.
 */
using System;

namespace Syravia.MathLib 
{
    [Serializable]
    public struct Quaternion 
    {
        /// <summary>
        /// Unit and one are both the multiplicative identity; i, j and k are the pure imaginary
        /// basis units.
        /// </summary>
        public static readonly Quaternion 		Unit = new Quaternion(0f, 0f, 0f, 1f);
        public static readonly Quaternion 		one  = new Quaternion(0f, 0f, 0f, 1f);
        public static readonly Quaternion 		i    = new Quaternion(1f, 0f, 0f, 0f);
        public static readonly Quaternion 		j    = new Quaternion(0f, 1f, 0f, 0f);
        public static readonly Quaternion 		k    = new Quaternion(0f, 0f, 1f, 0f);
        public static readonly Quaternion 		zero = new Quaternion(0f);

        private float fw;
        private float fx;
        private float fy;
        private float fz;

        public Quaternion(float x, float y, float z, float w) 
        {
            fw = w;
            fx = x;
            fy = y;
            fz = z;
        }

        public Quaternion(float w)
            : this(0f, 0f, 0f, w)
        {
        }

        /// <summary>
        /// Builds the rotation of angle radians about axis: w is cos(angle/2) and the vector part
        /// is axis scaled by sin(angle/2), so the result has length one only when axis does; an
        /// angle of pi about (0,0,1) gives roughly (0,0,1,0).
        /// </summary>
        public Quaternion(double angle, Vector3d axis)
        {
            fw = (float)Math.Cos(angle * 0.5f);
            Vector3d v = axis * Math.Sin(angle * 0.5f);
            fx = (float)v.X;
            fy = (float)v.Y;
            fz = (float)v.Z;
        }

        /// <summary>
        /// A float converts implicitly to a scalar quaternion; the explicit cast back keeps only w
        /// and drops the vector part.
        /// </summary>
        public static implicit operator Quaternion(float w) 
        {
            return new Quaternion(w);
        }

        public static explicit operator float (Quaternion q) 
        {
            return q.fw;
        }

        public static Quaternion operator +(Quaternion q, Quaternion p) 
        {
            return new Quaternion(
                    q.fx + p.fx,
                    q.fy + p.fy,
                    q.fz + p.fz,
                    q.fw + p.fw
                );
        }

        public static Quaternion operator -(Quaternion q, Quaternion p) 
        {
            return new Quaternion(
                    q.fx - p.fx,
                    q.fy - p.fy,
                    q.fz - p.fz,
                    q.fw - p.fw
                );
        }

        public static Quaternion operator-(Quaternion q) 
        {
            return new Quaternion(
                -q.fx,
                -q.fy,
                -q.fz,
                -q.fw
            );
        }

        /// <summary>
        /// Conjugate: negates the vector part and keeps w.
        /// </summary>
        public static Quaternion operator ~ (Quaternion q) 
        {
            return new Quaternion(
                -q.fx,
                -q.fy,
                -q.fz,
                q.fw
            );
        }

        /// <summary>
        /// Hamilton product, which is not commutative; with q = i and p = j the only nonzero term
        /// is z = q.x*p.y = 1, giving k.
        /// </summary>
        public static Quaternion operator *(Quaternion q, Quaternion p) 
        {
            return new Quaternion(
                    q.fx*p.fw + q.fw*p.fx + q.fy*p.fz - q.fz*p.fy,
                    q.fy*p.fw + q.fw*p.fy + q.fz*p.fx - q.fx*p.fz,
                    q.fz*p.fw + q.fw*p.fz + q.fx*p.fy - q.fy*p.fx,
                    q.fw*p.fw - q.fx*p.fx - q.fy*p.fy - q.fz*p.fz
                );
        }

        public static Quaternion operator *(Quaternion p, float f) 
        {
            return new Quaternion(p.fx*f, p.fy*f, p.fz*f, p.fw*f);
        }

        public static Quaternion operator *(float f, Quaternion p) 
        {
            return new Quaternion(p.fx*f, p.fy*f, p.fz*f, p.fw*f);
        }

        /// <summary>
        /// Right division, q times the inverse of p; a zero p makes Abs2 zero, so Inverted yields
        /// infinite or NaN components instead of throwing.
        /// </summary>
        public static Quaternion operator/(Quaternion q, Quaternion p) 
        {
            return q*p.Inverted();
        } 

        /// <summary>
        /// Exact component-wise float comparison with no tolerance; isZero relies on it.
        /// </summary>
        public static bool operator== (Quaternion q, Quaternion p) 
        {
            return (q.fw == p.fw && q.fx == p.fx && q.fy == p.fy && q.fz == p.fz);
        }

        public static bool operator!= (Quaternion q, Quaternion p) 
        {
            return (q.fw != p.fw || q.fx != p.fx || q.fy != p.fy || q.fz != p.fz);
        }

        public static float dot(Quaternion q, Quaternion p) 
        {
            return q.fw*p.fw + q.fx*p.fx + q.fy*p.fy + q.fz*p.fz;
        }

        public static Quaternion euc(Quaternion q, Quaternion p) {
            return q * ~p;
        }

        /// <summary>
        /// outer, cross and even take half the difference or sum of two products; cross is zero
        /// when q and p commute, and even then equals q*p.
        /// </summary>
        public static Quaternion outer(Quaternion q, Quaternion p)
        {
            return 0.5f*(~q*p - ~p*q);
        }

        public static Quaternion cross(Quaternion q, Quaternion p)
        {
            return 0.5f*(q*p - p*q);
        }

        public static Quaternion even(Quaternion q, Quaternion p)
        {
            return 0.5f*(q*p + p*q);
        }

        public float Abs2() 
        {
            return fw*fw + fx*fx + fy*fy + fz*fz;
        }

        public float Abs() 
        {
            return (float)Math.Sqrt(Abs2());
        }

        /// <summary>
        /// Angle from the positive real axis, as acos of w over the norm; a zero quaternion gives
        /// 0/0 and so NaN.
        /// </summary>
        public float Arg()
        {
            return (float)Math.Acos(fw / Abs());
        }

        public float Scalar() 
        {
            return fw;
        }

        public float w
        {
            get
            {
                return this.fw;
            }
            set
            {
                this.fw = value;
            }
        }
        public float x
        {
            get
            {
                return this.fx;
            }
            set
            {
                this.fx = value;
            }
        }
        public float y
        {
            get
            {
                return this.fy;
            }
            set
            {
                this.fy = value;
            }
        }
        public float z
        {
            get
            {
                return this.fz;
            }
            set
            {
                this.fz = value;
            }
        }
        public Quaternion Conj() 
        {
            return ~this;
        }

        /// <summary>
        /// Inverse as conjugate divided by the squared norm; for (0,0,0,2) n is 0.25 and the result
        /// is (0,0,0,0.5).
        /// </summary>
        public Quaternion Inverted()
        {
            float n = 1.0f/Abs2();
            return new Quaternion(-fx*n, -fy*n, -fz*n, fw*n);
        }

        public override bool Equals(object obj)
        {
            // Only a boxed Quaternion can compare equal, and then through the exact == operator.
            if(obj == null || obj.GetType() != typeof(Quaternion)) 
                return false;

            return (this == (Quaternion)obj);
        }

        /// <summary>
        /// Combines the four component hashes with XOR, so values with the same components in
        /// swapped fields hash alike.
        /// </summary>
        public override int GetHashCode() 
        {
            return fw.GetHashCode() ^ fx.GetHashCode() ^ fy.GetHashCode() ^ fz.GetHashCode();
        }

        public override string ToString() 
        {
            return (fw + " + " + fx + " * i + " + fy + " * j + " + fz + " * k"); 
        }

        public Quaternion eucMul(Quaternion b) 
        {
            return Quaternion.euc(this, b);
        }

        public Quaternion outMul(Quaternion b) 
        {
            return Quaternion.outer(this, b);
        }

        public Quaternion crossMul(Quaternion b) 
        {
            return Quaternion.cross(this, b);
        }

        public Quaternion evenMul(Quaternion b) 
        {
            return Quaternion.even(this, b);
        }

        public float dot(Quaternion v2) 
        {
            return Quaternion.dot(this, v2);
        }

        public Quaternion divNum(float a) 
        {
            return this * (1f / a);
        }

        public bool isZero
        {
            get 
            {
                return this == Quaternion.zero;
            }
        }

        public bool Equals(Quaternion obj) 
        {
            return this == obj;
        }

        public bool NotEquals(Quaternion obj) 
        {
            return this != obj;
        }

        /// <summary>
        /// With t = 0, scale1 is sin(angle)/sin(angle) = 1 and scale2 is 0, so q1 comes back; with
        /// t = 0.5 both scales equal sin(angle/2)/sin(angle).
        /// </summary>
        public static Quaternion Slerp(Quaternion q1, Quaternion q2, float t)
        {
            // Angle between the two quaternions; a dot rounded above 1 counts as 1
            double angle = Math.Acos(Math.Min(1.0, q1.dot(q2)));

            // If the angle is close to zero, then we can just return the quaternion
            if(angle < 0.0001) 
            {
                // Near-identical inputs return q1 whatever t is, which avoids dividing by a sine
                // close to zero.
                return q1;
            }

            // Otherwise, continue with the computation
            double sinom = Math.Sin(angle);
            double invsinom = 1.0f/sinom;

            // Calculate the scaling factors
            double scale1 = Math.Sin((1-t)*angle)*invsinom;
            double scale2 = Math.Sin(t*angle)*invsinom;
            
            return q1*(float)scale1 + q2*(float)scale2;
        }
        /// <summary>
        /// Inverts the angle-axis constructor for a unit quaternion: angle is 2*acos(w) and axis is
        /// the normalized vector part; a vector part with squared length under 0.00001 gives angle
        /// 0 about the x axis, and a w outside [-1,1] makes acos return NaN.
        /// </summary>
        public void GetAngleAxis(out double angle, out Vector3d axis)
        {
            float sqrLength = x*x + y*y + z*z;
            if (sqrLength < 0.00001f)
            {
                axis = new Vector3d(1f, 0f, 0f);
                angle = 0f;
            }
            else
            {
                angle = 2.0 * Math.Acos(w);
                double scale = 1f / Math.Sqrt(sqrLength);
                axis = new Vector3d(x*scale, y*scale, z*scale);
            }
        }
    }
}
