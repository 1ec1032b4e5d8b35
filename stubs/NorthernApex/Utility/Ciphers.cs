// Stand-in for NorthernApex.Utility.Ciphers.Mifare.AES, built on
// System.Security.Cryptography.Aes (the stand-in's own format, not the original's):
//   Encrypt(plain, signature, key): AES-256 key = SHA-256(key || signature), so the tag's
//     signature binds the data to that tag; output = 16 random IV bytes || AES-CBC-PKCS7(UTF-8
//     bytes of plain).
namespace NorthernApex.Utility
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    public static class Ciphers
    {
        public static class Mifare
        {
            public static class AES
            {
                private const int IV_SIZE = 16;

                public static byte[] Encrypt(string Plain, byte[] Signature, byte[] Key)
                {
                    byte[] material = new byte[Key.Length + Signature.Length];
                    Buffer.BlockCopy(Key, 0, material, 0, Key.Length);
                    Buffer.BlockCopy(Signature, 0, material, Key.Length, Signature.Length);

                    byte[] aesKey;
                    using (SHA256 sha = SHA256.Create())
                    {
                        aesKey = sha.ComputeHash(material);
                    }

                    byte[] iv = new byte[IV_SIZE];
                    using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                    {
                        rng.GetBytes(iv);
                    }

                    byte[] cipher = Transform(Encoding.UTF8.GetBytes(Plain), aesKey, iv);

                    byte[] result = new byte[IV_SIZE + cipher.Length];
                    Buffer.BlockCopy(iv, 0, result, 0, IV_SIZE);
                    Buffer.BlockCopy(cipher, 0, result, IV_SIZE, cipher.Length);

                    return result;
                }

                private static byte[] Transform(byte[] input, byte[] aesKey, byte[] iv)
                {
                    using (Aes aes = Aes.Create())
                    {
                        aes.Mode = CipherMode.CBC;
                        aes.Padding = PaddingMode.PKCS7;
                        aes.Key = aesKey;
                        aes.IV = iv;

                        using (ICryptoTransform transform = aes.CreateEncryptor())
                        {
                            return transform.TransformFinalBlock(input, 0, input.Length);
                        }
                    }
                }
            }
        }
    }
}
