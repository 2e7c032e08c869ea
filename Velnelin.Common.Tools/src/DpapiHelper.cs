/*
 * Encrypts and decrypts strings with Windows DPAPI in machine scope and carries the ciphertext as
 * Base64 text. Encryption encodes the text as UTF-8, protects it with ProtectedData and
 * Base64-encodes the result. Decryption reverses those steps and needs the same entropy bytes that
 * were used to encrypt; the one-argument overloads take them from a fixed field.
 */
namespace Velnelin.Common.Tools
{
    using System.Security.Cryptography;
    using System.Text;
    using System;

    public static class DpapiHelper
    {
        /// <summary>
        /// Shared by both one-argument overloads, so a value encrypted by one decrypts with the
        /// other.
        /// </summary>
        static readonly byte[] Entropy = new byte[] { 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// ローカルマシン単位でデータを暗号化する
        /// ローカルマシン単位 ・・・ 別マシンからは復号できず、OSを再インストールすると復号できなくなる (DataProtectionScope.LocalMachine)
        /// </summary>
        /// <param name="rawText"></param>
        /// <returns></returns>
        public static string CryptLocalMachine(string rawText)
        {
            return CryptLocalMachine(rawText, Entropy);
        }

        /// <summary>
        /// ローカルマシン単位でデータを暗号化する
        /// ローカルマシン単位 ・・・ 別マシンからは復号できず、OSを再インストールすると復号できなくなる (DataProtectionScope.LocalMachine)
        /// </summary>
        /// <param name="rawText"></param>
        /// <param name="entropy"></param>
        /// <returns></returns>
        public static string CryptLocalMachine(string rawText, byte[] entropy)
        {
            if (string.IsNullOrEmpty(rawText))
            {
                // Null and empty input both encrypt to an empty string, which DecryptLocalMachine
                // returns unchanged.
                return string.Empty;
            }

            // Machine scope lets any account on the same machine decrypt the result.
            byte[] encryptedData = ProtectedData.Protect(
                Encoding.UTF8.GetBytes(rawText),
                entropy,
                DataProtectionScope.LocalMachine);

            return Convert.ToBase64String(encryptedData);
        }

        /// <summary>
        /// ローカルマシン単位で暗号化されたデータを複合する
        /// ローカルマシン単位 ・・・ 別マシンからは復号できず、OSを再インストールすると復号できなくなる (DataProtectionScope.LocalMachine)
        /// </summary>
        /// <param name="cryptText"></param>
        /// <returns></returns>
        public static string DecryptLocalMachine(string cryptText)
        {
            return DecryptLocalMachine(cryptText, Entropy);
        }

        /// <summary>
        /// ローカルマシン単位で暗号化されたデータを複合する
        /// ローカルマシン単位 ・・・ 別マシンからは復号できず、OSを再インストールすると復号できなくなる (DataProtectionScope.LocalMachine)
        /// </summary>
        /// <param name="cryptText"></param>
        /// <param name="entropy"></param>
        /// <returns></returns>
        public static string DecryptLocalMachine(string cryptText, byte[] entropy)
        {
            if (string.IsNullOrEmpty(cryptText))
            {
                // null comes back as null and empty text as empty text, without calling DPAPI.
                return cryptText;
            }

            // Text that is not Base64 throws FormatException; data from another machine, or data
            // protected with different entropy, throws CryptographicException.
            byte[] rawData = ProtectedData.Unprotect(
                Convert.FromBase64String(cryptText),
                entropy,
                DataProtectionScope.LocalMachine);

            return Encoding.UTF8.GetString(rawData);
        }
    }
}
