/*
 * Encrypts and decrypts strings and files with AES-256 in CBC mode with PKCS7 padding, using one
 * key held in a constant. Strings use a fixed IV and are exchanged as Base64 of their UTF-16
 * bytes, so Decrypt reverses Encrypt. Each file gets a fresh random IV, which EncryptFile writes
 * as the first 16 bytes of the output and DecryptFile reads back before decrypting the rest. The
 * two file methods are therefore meant to be used as a pair.
 */
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace Velnelin.Common.Tools
{
    public class SecurityTool
    {

        // 直接定義するため危ないが一先ず気にしない

        private const string AesIV = "AES_IV_PLACEHOLD";
        /// <summary>
        /// The key must encode to exactly 32 UTF-8 bytes to fit KeySize 256, and the IV above to 16
        /// bytes to fit BlockSize 128; other lengths make the Key or IV setter throw.
        /// </summary>
        private const string AesKey = "AES_KEY_PLACEHOLDER_32_BYTES_XXX";

        public static string Encrypt(string value)
        {
            string _value;
            using (AesCryptoServiceProvider rijndael = new AesCryptoServiceProvider())
            {

                rijndael.BlockSize = 128;
                rijndael.KeySize = 256;
                rijndael.IV = Encoding.UTF8.GetBytes(AesIV);
                rijndael.Key = Encoding.UTF8.GetBytes(AesKey);
                rijndael.Mode = CipherMode.CBC;
                rijndael.Padding = PaddingMode.PKCS7;

                // Encoding.Unicode yields UTF-16 little-endian bytes, so e.g. "ab" becomes 4
                // bytes; a null value throws ArgumentNullException here.
                var utf8EncodedValue = Encoding.Unicode.GetBytes(value);
                using (ICryptoTransform encryptor = rijndael.CreateEncryptor())
                {
                    // TransformFinalBlock pads and encrypts the whole input in one call; e.g. 4
                    // bytes pad to one 16-byte block, which becomes 24 Base64 characters.
                    _value = System.Convert.ToBase64String(encryptor.TransformFinalBlock(utf8EncodedValue, 0, utf8EncodedValue.Length));
                }

                rijndael.Clear();
            }

            return _value;
        }

        public static string Decrypt(string value)
        {
            string _value;
            try {

                using (AesCryptoServiceProvider rijndael = new AesCryptoServiceProvider())
                {

                    rijndael.BlockSize = 128;
                    rijndael.KeySize = 256;
                    rijndael.IV = Encoding.UTF8.GetBytes(AesIV);
                    rijndael.Key = Encoding.UTF8.GetBytes(AesKey);
                    rijndael.Mode = CipherMode.CBC;
                    rijndael.Padding = PaddingMode.PKCS7;

                    // Text that is not valid Base64 raises FormatException here, which the handler
                    // below turns into an empty result.
                    var base64DecodedValue = System.Convert.FromBase64String(value);

                    using (ICryptoTransform decryptor = rijndael.CreateDecryptor())
                    {
                        var utf8EncodedValue = decryptor.TransformFinalBlock(base64DecodedValue, 0, base64DecodedValue.Length);
                        _value = Encoding.Unicode.GetString(utf8EncodedValue);
                    }

                    rijndael.Clear();
                }

            }
            catch (System.FormatException)
            {
                // Bad Base64 and a failed decryption such as invalid padding both return an empty
                // string, so callers cannot tell them apart from an encrypted empty string.
                _value = string.Empty;
            }
            catch (CryptographicException)
            {
                _value = string.Empty;
            }

            return _value;

        }

        public static void EncryptFile(string filepath, string outfilepath)
        {
            using (AesCryptoServiceProvider rijndael = new AesCryptoServiceProvider())
            {

                rijndael.BlockSize = 128;
                rijndael.KeySize = 256;
                rijndael.Mode = CipherMode.CBC;
                rijndael.Padding = PaddingMode.PKCS7;
                // A new random IV for each call means encrypting the same file twice gives
                // different output.
                rijndael.GenerateIV();
                var iv = rijndael.IV;
                rijndael.Key = Encoding.UTF8.GetBytes(AesKey);

                using (ICryptoTransform encryptor = rijndael.CreateEncryptor())
                using (FileStream outFs = new FileStream(outfilepath, FileMode.Create, FileAccess.Write))
                {

                    // The 16-byte IV is written first and unencrypted; DecryptFile depends on this
                    // layout.
                    outFs.Write(iv, 0, 16);

                    using (CryptoStream cs = new CryptoStream(outFs, encryptor, CryptoStreamMode.Write))
                    using (FileStream inFs = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                    {

                        var buffer = new byte[1024];
                        int read;
                        while ((read = inFs.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            cs.Write(buffer, 0, read);
                        }

                        inFs.Close();
                        // Closing the CryptoStream flushes the final padded block into outFs, so
                        // it has to happen before outFs is closed.
                        cs.Close();
                        encryptor.Dispose();
                        outFs.Close();

                    }
                }
            }
        }

        public static void DecryptFile(string filepath, string outfilepath)
        {
            using (AesCryptoServiceProvider rijndael = new AesCryptoServiceProvider())
            {

                rijndael.BlockSize = 128;
                rijndael.KeySize = 256;
                rijndael.Mode = CipherMode.CBC;
                rijndael.Padding = PaddingMode.PKCS7;
                rijndael.Key = Encoding.UTF8.GetBytes(AesKey);

                using (FileStream inFs = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                {

                    var iv = new byte[16];
                    // Reading the IV leaves inFs at offset 16, so the loop below passes only the
                    // ciphertext to the decryptor.
                    inFs.Read(iv, 0, 16);
                    rijndael.IV = iv;


                    using (ICryptoTransform decryptor = rijndael.CreateDecryptor())
                    using (FileStream outFs = new FileStream(outfilepath, FileMode.Create, FileAccess.Write))
                    using (CryptoStream cs = new CryptoStream(outFs, decryptor, CryptoStreamMode.Write))
                    {

                        var buffer = new byte[1024];
                        int read;
                        while ((read = inFs.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            cs.Write(buffer, 0, read);
                        }

                        inFs.Close();
                        // Closing the stream finishes decryption and checks the padding; a wrong
                        // key or a damaged file throws CryptographicException here, and nothing
                        // catches it.
                        cs.Close();
                        decryptor.Dispose();
                        outFs.Close();
                    }
                }
            }
        }
    }
}
