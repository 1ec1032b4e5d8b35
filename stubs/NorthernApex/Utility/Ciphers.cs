// Stand-in for NorthernApex.Utility.Ciphers.Mifare.AES, built on
// System.Security.Cryptography.Aes. Design (the stand-in's own, not the original's format):
//   Encrypt(plain, signature, key):
//     AES key  = SHA-256(key || signature)        (32 bytes, AES-256; the tag's signature binds
//                                                   the data to that tag)
//     IV       = 16 fresh random bytes
//     output   = IV || AES-256-CBC-PKCS7(UTF-8 bytes of plain)
//   The AES key of the last Encrypt is remembered in this process.
//   Decrypt(data, true)  decrypts with that remembered key and returns the plain bytes
//                        (for plain ASCII text, the text's bytes: 48 hex characters -> 48 bytes).
//   Decrypt(data, false) has no key to use and throws; Decrypt(data, signature, key) decrypts
//                        with explicit key material.
// No MAC: a wrong key usually shows as a CryptographicException (bad padding), not always.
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
                    if (Plain == null)
                    {
                        throw new ArgumentNullException("Plain");
                    }

                    byte[] aesKey = DeriveKey(Signature, Key);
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

                /// <summary>
                /// UseLastKey true: decrypt with the key of the last Encrypt in this process.
                /// </summary>
                public static byte[] Decrypt(byte[] Data, bool UseLastKey)
                {
                    if (!UseLastKey)
                    {
                        throw new ArgumentException("No key given: pass true to use the key of the last Encrypt, or call Decrypt(data, signature, key).", "UseLastKey");
                    }

                    byte[] aesKey;

                    lock (_Sync)
                    {
                        aesKey = _LastKey;
                    }

                    if (aesKey == null)
                    {
                        throw new InvalidOperationException("Decrypt(data, true) needs an earlier Encrypt in this process.");
                    }

                    return DecryptWith(Data, aesKey);
                }

                public static byte[] Decrypt(byte[] Data, byte[] Signature, byte[] Key)
                {
                    return DecryptWith(Data, DeriveKey(Signature, Key));
                }

                private static byte[] DecryptWith(byte[] Data, byte[] aesKey)
                {
                    if (Data == null)
                    {
                        throw new ArgumentNullException("Data");
                    }

                    if ((Data.Length < 2 * IV_SIZE) || (Data.Length % IV_SIZE != 0))
                    {
                        throw new ArgumentException("Not data made by Encrypt: wrong length " + Data.Length + ".", "Data");
                    }

                    byte[] iv = new byte[IV_SIZE];
                    byte[] cipher = new byte[Data.Length - IV_SIZE];
                    Buffer.BlockCopy(Data, 0, iv, 0, IV_SIZE);
                    Buffer.BlockCopy(Data, IV_SIZE, cipher, 0, cipher.Length);

                    return Transform(cipher, aesKey, iv, false);
                }

                private static byte[] DeriveKey(byte[] Signature, byte[] Key)
                {
                    if (Key == null)
                    {
                        throw new ArgumentNullException("Key");
                    }

                    if (Signature == null)
                    {
                        throw new ArgumentNullException("Signature");
                    }

                    byte[] material = new byte[Key.Length + Signature.Length];
                    Buffer.BlockCopy(Key, 0, material, 0, Key.Length);
                    Buffer.BlockCopy(Signature, 0, material, Key.Length, Signature.Length);

                    using (SHA256 sha = SHA256.Create())
                    {
                        return sha.ComputeHash(material);
                    }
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
