/*
 * Two-dimensional simplex noise. The input point is skewed to find its triangle on a lattice. Each
 * of the three corners contributes a falloff weight times the dot product of a hashed gradient
 * with the offset to that corner, and the sum is scaled by 70. Noise returns only the value,
 * DNoise repeats the same steps and also carries the analytic partial derivatives, and Noise2
 * reads Noise at two points. prng.Hash2d of a corner's lattice coordinates indexes the eight-entry
 * grad table, so its result must lie in 0..7.
 */
using System;

namespace Syravia.MathLib {
	public class Noise2D
	{
        /// <summary>
        /// value matches Noise at the same point. dx and dy are its partial derivatives with
        /// respect to xin and yin, scaled by the same factor.
        /// </summary>
        public struct Value
        {
            public float dx;
            public float dy;
            public float value;
        }

        private Prng prng;

        static int fastfloor(double x)
        {
            // A cast truncates toward zero, so inputs that are not positive have one subtracted.
            // For example, 2.7 gives 2 and -1.3 gives -2.
            return (x > 0) ? ((int)x) : (((int)x) - 1);
        }

        /// <summary>
        /// F2 skews input coordinates onto the lattice and G2 unskews lattice coordinates back.
        /// Both are computed once from sqrt(3).
        /// </summary>
        static readonly float F2 = (float)(0.5 * (System.Math.Sqrt(3.0) - 1.0));
        static readonly float G2 = (float)((3.0 - System.Math.Sqrt(3.0)) / 6.0);

        public Noise2D(Prng prng)
        {
            this.prng = prng;
        }

        public Value DNoise(double xin, double yin)
        {
            float n0 = 0;
            float n1 = 0;
            float n2 = 0;

            // Skew the input space to determine which simplex cell we're in
            double s = (xin + yin) * F2;
            int i = fastfloor(xin + s);
            int j = fastfloor(yin + s);
            double t = (i + j) * G2;

            // X0, Y0 is the cell origin mapped back to input space, so x0, y0 is the offset from
            // the first corner.
            double X0 = i - t;
            double Y0 = j - t;
            float x0 = (float)(xin - X0);
            float y0 = (float)(yin - Y0);

            int i1;
            int j1;
            // Comparing x0 with y0 picks the triangle. The middle corner is (1, 0) when x0 is
            // larger and (0, 1) otherwise, and the last corner is always (1, 1).
            if (x0 > y0)
            {
                i1 = 1;
                j1 = 0;
            }
            else
            {
                i1 = 0;
                j1 = 1;
            }

            // These are the offsets to the middle and far corners. Each lattice step shifts the
            // unskewed offset by G2, hence + G2 and + 2·G2.
            float x1 = x0 - i1 + G2;
            float y1 = y0 - j1 + G2;
            float x2 = x0 - 1.0f + 2.0f * G2;
            float y2 = y0 - 1.0f + 2.0f * G2;

            float dnoisedx = 0;
            float dnoisedy = 0;
            float gradx = 0;
            float grady = 0;

            {
                // A corner contributes only inside its falloff, where t0 > 0. Outside it, n0 stays
                // 0 and the corner adds nothing to the derivative.
                float t0 = 0.5f - x0 * x0 - y0 * y0;
                if (t0 > 0)
                {
                    float t02 = t0 * t0;
                    float t04 = t02 * t02;
                    int gi0 = prng.Hash2d(i, j);
                    Vector3i g = grad[gi0]; // grad[] holds 8-element tables containing gradient vectors.

                    float gdot = g.X * x0 + g.Y * y0;
                    n0 = t04 * gdot;
                    // With n = t⁴·(g·x) and t = 0.5 - x² - y², the derivative is ∂n/∂x =
                    // -8·t³·x·(g·x) + t⁴·g.x. temp times the offset collects the first part, and
                    // gradx and grady collect the t⁴·g part, to be combined after all three
                    // corners.
                    float temp = t02 * t0 * gdot;
                    dnoisedx += temp * x0;
                    dnoisedy += temp * y0;
                    gradx += t04 * g.X;
                    grady += t04 * g.Y;
                }
            }
            {
                float t1 = 0.5f - x1 * x1 - y1 * y1;
                if (t1 > 0)
                {
                    float t12 = t1 * t1;
                    float t14 = t12 * t12;
                    int gi1 = prng.Hash2d(i + i1, j + j1);
                    Vector3i g = grad[gi1];
                    float gdot = g.X * x1 + g.Y * y1;
                    n1 = t14 * gdot;
                    float temp = t12 * t1 * gdot;
                    dnoisedx += temp * x1;
                    dnoisedy += temp * y1;
                    gradx += t14 * g.X;
                    grady += t14 * g.Y;
                }
            }
            {
                float t2 = 0.5f - x2 * x2 - y2 * y2;
                if (t2 > 0)
                {
                    float t22 = t2 * t2;
                    float t24 = t22 * t22;
                    int gi2 = prng.Hash2d(i + 1, j + 1);
                    Vector3i g = grad[gi2];
                    float gdot = g.X * x2 + g.Y * y2;
                    n2 = t24 * gdot;
                    float temp = t22 * t2 * gdot;
                    dnoisedx += temp * x2;
                    dnoisedy += temp * y2;
                    gradx += t24 * g.X;
                    grady += t24 * g.Y;
                }
            }

            // Applies the -8 from the chain rule through t, then adds the gradient term, so dx and
            // dy share value's scale once multiplied by 70.
            dnoisedx = -8.0f * dnoisedx + gradx;
            dnoisedy = -8.0f * dnoisedy + grady;

            return new Value() {
                dx = dnoisedx * 70.0f,
                dy = dnoisedy * 70.0f,
                value = (n0 + n1 + n2) * 70.0f
            };
        }

        public float Noise(double xin, double yin)
        {
            float n0 = 0;
            float n1 = 0;
            float n2 = 0;

            // Skew the input space to determine which simplex cell we're in
            double s = (xin + yin) * F2;
            int i = fastfloor(xin + s);
            int j = fastfloor(yin + s);
            double t = (i + j) * G2;

            double X0 = i - t;
            double Y0 = j - t;
            float x0 = (float)(xin - X0);
            float y0 = (float)(yin - Y0);

            int i1;
            int j1;
            if (x0 > y0)
            {
                i1 = 1;
                j1 = 0;
            }
            else
            {
                i1 = 0;
                j1 = 1;
            }

            float x1 = x0 - i1 + G2;
            float y1 = y0 - j1 + G2;
            float x2 = x0 - 1.0f + 2.0f * G2;
            float y2 = y0 - 1.0f + 2.0f * G2;

            {
                float t0 = 0.5f - x0 * x0 - y0 * y0;
                if (t0 > 0)
                {
                    float t02 = t0 * t0;
                    float t04 = t02 * t02;
                    int gi0 = prng.Hash2d(i, j);
                    Vector3i g = grad[gi0]; // grad[] holds 8-element tables containing gradient vectors.

                    n0 = t04 * (g.X * x0 + g.Y * y0);
                }
            }
            {
                float t1 = 0.5f - x1 * x1 - y1 * y1;
                if (t1 > 0)
                {
                    float t12 = t1 * t1;
                    float t14 = t12 * t12;
                    int gi1 = prng.Hash2d(i + i1, j + j1);
                    Vector3i g = grad[gi1];
                    n1 = t14 * (g.X * x1 + g.Y * y1);
                }
            }
            {
                float t2 = 0.5f - x2 * x2 - y2 * y2;
                if (t2 > 0)
                {
                    float t22 = t2 * t2;
                    float t24 = t22 * t22;
                    int gi2 = prng.Hash2d(i + 1, j + 1);
                    Vector3i g = grad[gi2];
                    n2 = t24 * (g.X * x2 + g.Y * y2);
                }
            }

            // The same sum as DNoise's value, without the derivative work.
            return 70.0f * (n0 + n1 + n2);
        }

        /// <summary>
        /// Two independent values of the field, read at points far apart, e.g. as a warp offset.
        /// </summary>
        public UnityEngine.Vector2 Noise2(double x, double y)
        {
            // The offset is fixed, so the same input always yields the same pair, and each
            // component has the range of Noise.
            return new UnityEngine.Vector2(Noise(x, y), Noise(x + 137.3, y + 271.9));
        }

        /// <summary>
        /// Four axis steps and four unnormalized diagonals. Z is always 0, and the code reads only
        /// X and Y.
        /// </summary>
        static readonly Vector3i [] grad =
        {
            new Vector3i(-1, -1, 0), new Vector3i(1, 0, 0), new Vector3i(-1, 0, 0), new Vector3i(1, 1, 0),
            new Vector3i(-1, 1, 0), new Vector3i(0, -1, 0), new Vector3i(0, 1, 0), new Vector3i(1, -1, 0)
        };
	}
}
