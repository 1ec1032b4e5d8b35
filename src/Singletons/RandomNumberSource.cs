using System;
using System.Security.Cryptography;

namespace Singletons
{
    /// <summary>
    /// Random passwords for a tag being prepared, and the key its data is encrypted with.
    /// </summary>
    internal static class RandomNumberSource
    {
        private static readonly RandomNumberGenerator _Rng = RandomNumberGenerator.Create();

        /// <summary>
        /// A 128-bit key drawn once per run.
        /// </summary>
        public static readonly byte[] Key = GetBytes(16);

        /// <summary>
        /// The four new tag passwords: read, write, destroy and EAS/AFI.
        /// </summary>
        public static uint[] GetRandomPasswords()
        {
            byte[] bytes = GetBytes(16);
            uint[] passwords = new uint[4];
            for (int ix = 0; ix < passwords.Length; ix++)
            {
                passwords[ix] = BitConverter.ToUInt32(bytes, ix * 4);
            }
            return passwords;
        }

        private static byte[] GetBytes(int count)
        {
            byte[] bytes = new byte[count];
            lock (_Rng)
            {
                _Rng.GetBytes(bytes);
            }
            return bytes;
        }
    }
}
