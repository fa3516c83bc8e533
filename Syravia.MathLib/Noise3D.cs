#pragma warning disable 0219

namespace Syravia.MathLib 
{
    /// <summary>
    /// Deterministic 3D simplex noise whose lattice gradients are picked through the supplied Prng,
    /// so the field depends only on that Prng's table and the input position.
    /// </summary>
    public sealed class Noise3D
    {
        /// <summary>
        /// Skew factor, 1/3. Adding (x+y+z)/3 to each axis maps the simplex grid onto a cube grid
        /// so a floor finds the cell.
        /// </summary>
        const double F3 = 0.3333333333333333;
        /// <summary>
        /// Unskew factor, 1/6. One unit step in cell space moves each axis back by this much in
        /// input space.
        /// </summary>
        const float G3 = 0.166666667f;
        private Prng prng;
        /// <summary>
        /// Truncation rounds toward zero, so a negative fraction must step down one to reach its
        /// floor, e.g. -1.5 gives -2.
        /// </summary>
        static int fastfloor(double x) { return x > 0 ? (int)x : (int)x - 1; }

        /// <summary>
        /// Sixteen entries, so a 4-bit hash indexes it directly. The last four repeat earlier edge
        /// directions, which makes those four twice as likely to be picked.
        /// </summary>
        private static Vector3i[] grad3 = {
	        new Vector3i(1,1,0),new Vector3i(-1,1,0),new Vector3i(1,-1,0),new Vector3i(-1,-1,0),
	        new Vector3i(1,0,1),new Vector3i(-1,0,1),new Vector3i(1,0,-1),new Vector3i(-1,0,-1),
	        new Vector3i(0,1,1),new Vector3i(0,-1,1),new Vector3i(0,1,-1),new Vector3i(0,-1,-1),
	        new Vector3i(1,0,1),new Vector3i(-1,0,1),new Vector3i(0,1,-1),new Vector3i(0,-1,-1)
        };

        /// <summary>
        /// Noise3D objects built on the same Prng produce identical fields.
        /// </summary>
        public Noise3D(Prng prng)
        {
            this.prng = prng;
        }

        /// <summary>
        /// Noise value plus its partial derivatives with respect to the input x, y and z. All four
        /// carry the same factor of 32.
        /// </summary>
        public struct Value
        {
            public float dx;
            public float dy;
            public float dz;
            public float value;
        }

        // Generates the noise and its position derivative.
        public Value DNoise( double xin, double yin, double zin) {
          // Same steps as Noise, plus each corner's terms of the analytic derivative. Both methods
          // must keep the same skew, corner order and 0.6 radius, or value and gradient stop
          // matching.
          float n0 = 0.0f, n1 = 0.0f, n2 = 0.0f, n3 = 0.0f; // Noise contributions from the four simplex corners
          // Skew the input space to determine which simplex cell we're in
          double s = (xin + yin + zin) * F3; // Very nice and simple skew factor for 3D
          // Example: input (1,1,1) gives s = 1 and cell (2,2,2), which unskews to origin (1,1,1),
          // so x0 = y0 = z0 = 0.
          int i = fastfloor(xin + s);
          int j = fastfloor(yin + s);
          int k = fastfloor(zin + s);

          double t = (i + j + k) * G3;
          double X0 = i - t; // Unskew the cell origin back to (x,y,z) space
          double Y0 = j - t;
          double Z0 = k - t;
          float x0 = (float)(xin - X0); // The x,y,z distances from the cell origin
          float y0 = (float)(yin - Y0);
          float z0 = (float)(zin - Z0);

          // For the 3D case, the simplex shape is a slightly irregular tetrahedron.
          // Determine which simplex we are in.
          int i1, j1, k1; // Offsets for second corner of simplex in (i,j,k) coords
          int i2, j2, k2; // Offsets for third corner of simplex in (i,j,k) coords

          // Ranking x0, y0 and z0 picks one of six tetrahedra. The second corner steps along the
          // largest offset and the third along the two largest, so i1+j1+k1 is 1 and i2+j2+k2 is
          // 2.
          if(x0>=y0) {
            if(y0>=z0)
              { i1=1; j1=0; k1=0; i2=1; j2=1; k2=0; } // X Y Z order
              else if(x0>=z0) { i1=1; j1=0; k1=0; i2=1; j2=0; k2=1; } // X Z Y order
              else { i1=0; j1=0; k1=1; i2=1; j2=0; k2=1; } // Z X Y order
          }
          else { // x0<y0
            if(y0<z0) { i1=0; j1=0; k1=1; i2=0; j2=1; k2=1; } // Z Y X order
            else if(x0<z0) { i1=0; j1=1; k1=0; i2=0; j2=1; k2=1; } // Y Z X order
            else { i1=0; j1=1; k1=0; i2=1; j2=1; k2=0; } // Y X Z order
          }

          // A step of (1,0,0) in (i,j,k) means a step of (1-c,-c,-c) in (x,y,z),
          // a step of (0,1,0) in (i,j,k) means a step of (-c,1-c,-c) in (x,y,z), and
          // a step of (0,0,1) in (i,j,k) means a step of (-c,-c,1-c) in (x,y,z), where
          // c = 1/6.

          float x1 = x0 - i1 + G3; // Offsets for second corner in (x,y,z) coords
          float y1 = y0 - j1 + G3;
          float z1 = z0 - k1 + G3;
          float x2 = x0 - i2 + 2.0f*G3; // Offsets for third corner in (x,y,z) coords
          float y2 = y0 - j2 + 2.0f*G3;
          float z2 = z0 - k2 + 2.0f*G3;
          // The last corner is always (1,1,1) in cell space, and 3*G3 = 0.5, so these reduce to x0
          // - 0.5 and so on.
          float x3 = x0 - 1.0f + 3.0f*G3; // Offsets for last corner in (x,y,z) coords
          float y3 = y0 - 1.0f + 3.0f*G3;
          float z3 = z0 - 1.0f + 3.0f*G3;

          // Calculate the contribution from the four corners
          float gx0, gx1, gx2, gx3, gy0, gy1, gy2, gy3, gz0, gz1, gz2, gz3;
          float hx0, hx1, hx2, hx3, hy0, hy1, hy2, hy3, hz0, hz1, hz2, hz3;
          // A corner that fails its radius test adds zero to every derivative sum, so these must
          // start at zero.
          gx0 = gx1 = gx2 = gx3 = 0.0f;
          gy0 = gy1 = gy2 = gy3 = 0.0f;
          gz0 = gz1 = gz2 = gz3 = 0.0f;
          hx0 = hx1 = hx2 = hx3 = 0.0f;
          hy0 = hy1 = hy2 = hy3 = 0.0f;
          hz0 = hz1 = hz2 = hz3 = 0.0f;

          // Falloff t = 0.6 - r^2. Corners at squared distance 0.6 or more contribute nothing and
          // skip the hash lookup.
          float n00 = 0.6f-x0*x0-y0*y0-z0*z0;
          if(n00>0.0f) {
            // Hash3d masks to 0..15, so the index always falls inside grad3.
            int gi0 = prng.Hash3d(i, j, k);
            Vector3i g0 = grad3[gi0];
            float n0sq = n00 * n00;
            float n04 = n0sq * n0sq;
            float dot0 = g0.X*x0 + g0.Y*y0 + g0.Z*z0;
            n0 = n04 * dot0;

            // t^3 * dot, later multiplied by -8 and the offset. This comes from differentiating
            // t^4 with dt/dx = -2x.
            float temp0 = n0sq * n00 * dot0;
            gx0 = temp0 * x0;
            gy0 = temp0 * y0;
            gz0 = temp0 * z0;

            // t^4 * gradient, the term from differentiating the dot product.
            hx0 = n04 * g0.X;
            hy0 = n04 * g0.Y;
            hz0 = n04 * g0.Z;

          }

          float n01 = 0.6f-x1*x1-y1*y1-z1*z1;
          if(n01>0.0f) {
            int gi1 = prng.Hash3d(i + i1, j + j1, k + k1);
            Vector3i g1 = grad3[gi1];
            float n11 = n01 * n01;
            float n14 = n11 * n11;
            float dot1 = g1.X*x1 + g1.Y*y1 + g1.Z*z1;
            n1 = n14 * dot1;

            float temp1 = n11 * n01 * dot1;
            gx1 = temp1 * x1;
            gy1 = temp1 * y1;
            gz1 = temp1 * z1;

            hx1 = n14 * g1.X;
            hy1 = n14 * g1.Y;
            hz1 = n14 * g1.Z;
          }

          float n02 = 0.6f-x2*x2-y2*y2-z2*z2;
          if(n02>0.0f) {
            int gi2 = prng.Hash3d(i + i2, j + j2, k + k2);
            Vector3i g2 = grad3[gi2];
            float n22 = n02 * n02;
            float n24 = n22 * n22;
            float dot2 = g2.X*x2 + g2.Y*y2 + g2.Z*z2;
            n2 = n24 * dot2;
            float temp2 = n22 * n02 * dot2;
            gx2 = temp2 * x2;
            gy2 = temp2 * y2;
            gz2 = temp2 * z2;

            hx2 = n24 * g2.X;
            hy2 = n24 * g2.Y;
            hz2 = n24 * g2.Z;
          }

          float n03 = 0.6f-x3*x3-y3*y3-z3*z3;
          if(n03>0.0f) {
            int gi3 = prng.Hash3d(i + 1, j + 1, k + 1);
            Vector3i g3 = grad3[gi3];
            float n33 = n03 * n03;
            float n34 = n33 * n33;
            float dot3 = g3.X*x3 + g3.Y*y3 + g3.Z*z3;
            n3 = n34 * dot3;
            float temp3 = n33 * n03 * dot3;
            gx3 = temp3 * x3;
            gy3 = temp3 * y3;
            gz3 = temp3 * z3;

            hx3 = n34 * g3.X;
            hy3 = n34 * g3.Y;
            hz3 = n34 * g3.Z;
          }

          // Compute derivative according to:
          // dNoise/dx = sum over the corners of (-8.0f * t^3 * dot * x + t^4 * gradient.x)
          float dnoise_dx = -8.0f * (gx0 + gx1 + gx2 + gx3) + (hx0 + hx1 + hx2 + hx3);
          float dnoise_dy = -8.0f * (gy0 + gy1 + gy2 + gy3) + (hy0 + hy1 + hy2 + hy3);
          // The sums still lack the factor 32 that scales the value, so it is applied to each
          // component when building the result.
          float dnoise_dz = -8.0f * (gz0 + gz1 + gz2 + gz3) + (hz0 + hz1 + hz2 + hz3);

          // Add contributions from four corners and return
          float noise_out = 32.0f * (n0 + n1 + n2 + n3);
          
          // value equals what Noise returns for the same input, because the corner math is
          // identical.
          return new Value
          {
             dx = dnoise_dx * 32.0f,
             dy = dnoise_dy * 32.0f,
             dz = dnoise_dz * 32.0f,
             value =noise_out   
          };
        }

        // 3D simplex noise
        public float Noise(double xin, double yin, double zin) {
          // Each corner contributes t^4 * dot(gradient, offset) inside the 0.6 radius and 0
          // outside it.
          float n0, n1, n2, n3; // Noise contributions from the four simplex corners
          // Skew the input space to determine which simplex cell we're in
          double s = (xin + yin + zin) * F3; // Very nice and simple skew factor for 3D
          int i = fastfloor(xin + s);
          int j = fastfloor(yin + s);
          int k = fastfloor(zin + s);

          double t = (i + j + k) * G3;
          double X0 = i - t; // Unskew the cell origin back to (x,y,z) space
          double Y0 = j - t;
          double Z0 = k - t;
          float x0 = (float)(xin - X0); // The x,y,z distances from the cell origin
          float y0 = (float)(yin - Y0);
          float z0 = (float)(zin - Z0);

          int i1, j1, k1; // Offsets for second corner of simplex in (i,j,k) coords
          int i2, j2, k2; // Offsets for third corner of simplex in (i,j,k) coords

          if(x0>=y0){
            if(y0>=z0)
              { i1=1;j1=0;k1=0;i2=1;j2=1;k2=0; } // X Y Z order
              else if(x0>=z0) { i1=1;j1=0;k1=0;i2=1;j2=0;k2=1; } // X Z Y order
              else { i1=0;j1=0;k1=1;i2=1;j2=0;k2=1; } // Z X Y order
          }
          else { // x0<y0
            if(y0<z0) { i1=0;j1=0;k1=1;i2=0;j2=1;k2=1; } // Z Y X order
            else if(x0<z0) { i1=0;j1=1;k1=0;i2=0;j2=1;k2=1; } // Y Z X order
            else{i1=0;j1=1;k1=0;i2=1;j2=1;k2=0;} // Y X Z order
          }

          // A step of (1,0,0) in (i,j,k) means a step of (1-c,-c,-c) in (x,y,z),
          // a step of (0,1,0) in (i,j,k) means a step of (-c,1-c,-c) in (x,y,z), and
          // a step of (0,0,1) in (i,j,k) means a step of (-c,-c,1-c) in (x,y,z), where
          // c = 1/6.

          float x1 = x0 - i1 + G3; // Offsets for second corner in (x,y,z) coords
          float y1 = y0 - j1 + G3;
          float z1 = z0 - k1 + G3;
          float x2 = x0 - i2 + 2.0f*G3; // Offsets for third corner in (x,y,z) coords
          float y2 = y0 - j2 + 2.0f*G3;
          float z2 = z0 - k2 + 2.0f*G3;
          float x3 = x0 - 1.0f + 3.0f*G3; // Offsets for last corner in (x,y,z) coords
          float y3 = y0 - 1.0f + 3.0f*G3;
          float z3 = z0 - 1.0f + 3.0f*G3;

          // Calculate the contribution from the four corners
          float n00 = 0.6f-x0*x0-y0*y0-z0*z0;
          if(n00<=0.0f)
            n0=0.0f;
          else {
            int gi0 = prng.Hash3d(i, j, k);
            Vector3i g0 = grad3[gi0];
            float n0sq = n00 * n00;
            float n04 = n0sq * n0sq;
            float dot0 = g0.X*x0 + g0.Y*y0 + g0.Z*z0;
            n0 = n04 * dot0;
          }

          float n01 = 0.6f-x1*x1-y1*y1-z1*z1;
          if(n01<=0.0f)
            n1=0.0f;
          else {
            int gi1 = prng.Hash3d(i + i1, j + j1, k + k1);
            Vector3i g1 = grad3[gi1];
            float n11 = n01 * n01;
            float n14 = n11 * n11;
            float dot1 = g1.X*x1 + g1.Y*y1 + g1.Z*z1;
            n1 = n14 * dot1;
          }

          float n02 = 0.6f-x2*x2-y2*y2-z2*z2;
          if(n02<=0.0f)
            n2=0.0f;
          else {
            int gi2 = prng.Hash3d(i + i2, j + j2, k + k2);
            Vector3i g2 = grad3[gi2];
            float n22 = n02 * n02;
            float n24 = n22 * n22;
            float dot2 = g2.X*x2 + g2.Y*y2 + g2.Z*z2;
            n2 = n24 * dot2;
          }

          float n03 = 0.6f-x3*x3-y3*y3-z3*z3;
          if(n03<=0.0f)
            n3=0.0f;
          else {
            int gi3 = prng.Hash3d(i + 1, j + 1, k + 1);
            Vector3i g3 = grad3[gi3];
            float n33 = n03 * n03;
            float n34 = n33 * n33;
            float dot3 = g3.X*x3 + g3.Y*y3 + g3.Z*z3;
            n3 = n34 * dot3;
          }

          // Add contributions from each corner to get the final noise value.
          // The result is scaled to return values in the interval [-1,1].
          return 32.0f * (n0 + n1 + n2 + n3);
        }

        /// <summary>
        /// Three independent values of the field, read at points far apart, e.g. as three cave
        /// fields.
        /// </summary>
        public UnityEngine.Vector3 Noise3(double x, double y, double z)
        {
            return new UnityEngine.Vector3(Noise(x, y, z), Noise(x + 137.3, y + 271.9, z + 59.1), Noise(x + 311.7, y + 83.3, z + 197.5));
        }
    }
}
