/*
 * Builds a 512-entry byte permutation from a seed string, shuffled with SHA-1 digests, then turns
 * integer lattice coordinates into small hash values through chained table lookups. The table is
 * fixed once the constructor returns, so equal seeds give equal hashes.
 */
using System.Text;
using System.Security.Cryptography;

namespace Syravia.MathLib {
    public class Prng 
    {
        byte[] perm = new byte[512];

        public Prng(string seed)
        {
            // Each entry holds i cast to byte, so positions 256 to 511 repeat the values 0 to 255.
            for(int i = 0; i < perm.Length; i++)
                perm[i] = (byte) i;

            using SHA1 sha1 = new SHA1CryptoServiceProvider();
            ASCIIEncoding encoding = new ASCIIEncoding();
            
            // Shuffle values
            for(int i = 0; i < perm.Length; i++)
            {
                // Get rotation string
                byte[] bytes = encoding.GetBytes("salt" + seed + i);
                byte[] hash = sha1.ComputeHash(bytes);
                
                // Obtain rotation from hash
                long r = 0;
                // Sums the 20 digest bytes and reduces the sum modulo 512 to pick the swap partner
                // for position i.
                foreach(byte b in hash)
                    r += b;

                r %= perm.Length;

                // Rotate
                byte temp = perm[i];
                perm[i] = perm[r];
                perm[r] = temp;
            }
        }

        public byte Hash3d(int i, int j, int k)
        {
            int a = i & 0xff;
            int b = j & 0xff;
            int c = k & 0xff;

            // Coordinates are masked to 0..255 and a table value is at most 255, so each index
            // stays at or below 510; the low four bits give 0..15, matching the 16 gradients
            // Noise3D indexes with this result.
            return (byte) (perm[a + perm[b + perm[c]]] & 0x0f);
        }

        public byte Hash2d(int i, int j)
        {
            int a = i & 0xff;
            int b = j & 0xff;

            return (byte) (perm[a + perm[b]] & 0x07);
        }

        public byte HashTo16(int i, int j)
        {
            int a = i & 0xff;
            int b = j & 0xff;

            return (byte) (perm[a + perm[b]] & 0x0f);
        }
        
        public byte HashToByte(int i, int j, int k)
        {
            int a = i & 0xff;
            int b = j & 0xff;
            int c = k & 0xff;

            return perm[a + perm[b + perm[c]]];
        }

        public byte HashToByte(int i, int j)
        {
            int a = i & 0xff;
            int b = j & 0xff;

            return perm[a + perm[b]];
        }
    }
}
