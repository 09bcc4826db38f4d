/*
 * Encrypts and decrypts byte arrays with a Rijndael key and IV derived from a password. A buffer
 * from Encrypt comes back from Decrypt only with the same password.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SmartSerial
{
    //Crypto class to encrypt/decrypt data with a password
    public static class Crypto
    {
        //Salt bytes must be at least 8 bytes.
        private static readonly byte[] SALT = new byte[]
            {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};

        public static byte[] Encrypt(byte[] plain, string password)
        {
            var alg = Rijndael.Create();
            // Key and IV come from one derivation stream: the first 32 bytes become the key and
            // the next 16 the IV. Decrypt must read them in the same order and sizes.
            var p = new Rfc2898DeriveBytes(password, SALT);
            alg.Key = p.GetBytes(32);
            alg.IV = p.GetBytes(16);
            var ms = new MemoryStream();
            var cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(plain, 0, plain.Length);
            // Close flushes the final padded block into ms, so ms must not be read before it.
            cs.Close();
            return ms.ToArray();
        }

        public static byte[] Decrypt(byte[] cipher, string password)
        {
            var alg = Rijndael.Create();
            var p = new Rfc2898DeriveBytes(password, SALT);
            alg.Key = p.GetBytes(32);
            alg.IV = p.GetBytes(16);
            var ms = new MemoryStream();
            // Decryption also writes through the stream. A wrong password usually throws at Close,
            // when the padding is checked.
            var cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(cipher, 0, cipher.Length);
            cs.Close();
            return ms.ToArray();
        }
    }
}
