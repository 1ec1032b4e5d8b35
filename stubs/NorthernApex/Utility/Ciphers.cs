// Stand-in for NorthernApex.Utility.Ciphers.Mifare.AES, built on
// System.Security.Cryptography.Aes (the stand-in's own format, not the original's):
//   Encrypt(plain, signature, key): AES-256 key = SHA-256(key || signature), so the tag's
//     signature binds the data to that tag; output = 16 random IV bytes || AES-CBC-PKCS7(UTF-8
//     bytes of plain). The key of the last Encrypt is remembered in this process.
//   Decrypt(data, true) decrypts with that remembered key and returns the plain bytes;
//   Decrypt(data, false) has no key to use and throws.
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

                private static readonly object _Sync = new object();
                private static byte[] _LastKey;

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

                    byte[] cipher = Transform(Encoding.UTF8.GetBytes(Plain), aesKey, iv, true);

                    byte[] result = new byte[IV_SIZE + cipher.Length];
                    Buffer.BlockCopy(iv, 0, result, 0, IV_SIZE);
                    Buffer.BlockCopy(cipher, 0, result, IV_SIZE, cipher.Length);

                    lock (_Sync)
                    {
                        _LastKey = aesKey;
                    }

                    return result;
                }

                /// <summary>UseLastKey true: decrypt with the key of the last Encrypt in this process.</summary>
                public static byte[] Decrypt(byte[] Data, bool UseLastKey)
                {
                    byte[] aesKey;

                    lock (_Sync)
                    {
                        aesKey = UseLastKey ? _LastKey : null;
                    }

                    if (aesKey == null)
                    {
                        throw new InvalidOperationException("Decrypt needs UseLastKey true and an earlier Encrypt in this process.");
                    }

                    byte[] iv = new byte[IV_SIZE];
                    byte[] cipher = new byte[Data.Length - IV_SIZE];
                    Buffer.BlockCopy(Data, 0, iv, 0, IV_SIZE);
                    Buffer.BlockCopy(Data, IV_SIZE, cipher, 0, cipher.Length);

                    return Transform(cipher, aesKey, iv, false);
                }

                private static byte[] Transform(byte[] input, byte[] aesKey, byte[] iv, bool encrypt)
                {
                    using (Aes aes = Aes.Create())
                    {
                        aes.Mode = CipherMode.CBC;
                        aes.Padding = PaddingMode.PKCS7;
                        aes.Key = aesKey;
                        aes.IV = iv;

                        using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
                        {
                            return transform.TransformFinalBlock(input, 0, input.Length);
                        }
                    }
                }
            }
        }
    }
}
