/*
 * Derives password hashes with PBKDF2 through Rfc2898DeriveBytes, and generates random salts and
 * access keys as Base64 text. The iteration count is given either directly or as a version number
 * that ConvertStretchVersionToStretchCount turns into a count, so storing the version is enough to
 * rebuild the count. ComputeSalt and ComputeAccessKey share ComputeRandomKey, which draws bytes
 * from a cryptographic random generator and cuts their Base64 form to the requested length.
 * ValidateInputPassword checks the format of user input separately.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
namespace Velnelin.Common.Tools
{
    /// <summary>
    /// パスワードハッシュ化クラス
    /// </summary>
    /// <remarks>
    /// ストレッチ回数は、10の「ストレッチバージョン」乗で管理する。
    /// </remarks>
    public static class PasswordHash
    {
        /// <summary>ソルト(Salt)の最小文字列長</summary>
        /// <remarks>
        /// Rfc2898DeriveBytesメソッドに渡されるSaltは、8バイト以上なので、8文字としておく。
        /// </remarks>
        public const int MinSaltLength = 8;

        /// <summary>ソルト(Salt)の最大文字列長</summary>
        public const int MaxSaltLength = 256;

        /// <summary>ソルト(Salt)の規定文字列長</summary>
        public const int DefaultSaltLength = 20;

        /// <summary>認証キーの文字列長</summary>
        public const int AccessKeyLength = 64;

        /// <summary>ストレッチ回数の最小バージョン</summary>
        public const int MinStretchVersion = 0;

        /// <summary>ストレッチ回数の最大バージョン</summary>
        public const int MaxStretchVersion = 9;

        /// <summary>ストレッチ回数の最小回数</summary>
        public const int MinStretchCount = 1;

        /// <summary>ストレッチ回数の最大回数</summary>
        public const int MaxStretchCount = 1000000000;

        /// <summary>
        /// ストレッチを伴うパスワードハッシュ計算
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="salt">ソルト</param>
        /// <param name="stretchCount">ストレッチ回数</param>
        /// <returns>32バイトのハッシュのBase64文字列</returns>
        public static string ComputeHash(string password, string salt, int stretchCount)
        {
            if (password == null)
            {
                throw new ArgumentNullException("password is null");
            }
            if (string.IsNullOrEmpty(password))
            {
                throw new ArgumentException("empty password");
            }
            if (salt == null)
            {
                throw new ArgumentNullException("salt is null");
            }
            if (string.IsNullOrEmpty(salt))
            {
                throw new ArgumentException("empty salt");
            }
            // Accepts 1 to 1,000,000,000, the same range ConvertStretchVersionToStretchCount
            // produces for versions 0–9.
            if (stretchCount < MinStretchCount || MaxStretchCount < stretchCount)
            {
                throw new ArgumentOutOfRangeException("stretchCount", "bad squared");
            }
            // ソルトはUTF8でバイト変換する
            var encd = new UTF8Encoding();
            // This constructor uses HMAC-SHA1. Rfc2898DeriveBytes rejects salts shorter than 8
            // bytes, which is why ComputeSalt requires 8 characters; each Base64 character is one
            // UTF-8 byte. Changing the algorithm, the salt encoding or the output length changes
            // every stored hash.
            using (var pbkdf2 = new Rfc2898DeriveBytes(
                password, encd.GetBytes(salt), stretchCount))
            {
                // 32 bytes encode to a 44-character Base64 string ending in one '='.
                return Convert.ToBase64String(pbkdf2.GetBytes(32));
            }
        }

        /// <summary>
        /// ストレッチ回数をバージョン指定で指定して計算するパスワードハッシュ計算
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="salt">ソルト</param>
        /// <param name="stretchVersion">ストレッチ回数の規定バージョン(0～9)</param>
        /// <returns>ハッシュ文字列</returns>
        public static string ComputeHashWithStretchVersion(string password, string salt, int stretchVersion)
        {
            // Example: version 4 gives 10,000 iterations. A version outside 0–9 throws before any
            // hashing.
            var stretchCount = PasswordHash.ConvertStretchVersionToStretchCount(stretchVersion);
            return ComputeHash(password, salt, stretchCount);
        }

        /// <summary>ソルト(salt)の文字列の生成</summary>
        /// <param name="length">生成する文字列長(デフォルトは20)</param>
        /// <returns>ソルト(salt)の文字列</returns>
        public static string ComputeSalt(int length = DefaultSaltLength)
        {
            // The allowed range is 8–256. The default of 20 gives a 20-character salt made from 15
            // random bytes.
            if (length < MinSaltLength || length > MaxSaltLength)
            {
                throw new ArgumentOutOfRangeException("length", "bad length");
            }
            return ComputeRandomKey(length);
        }

        /// <summary>認証キー(ACCESS-KEY)の文字列の生成</summary>
        /// <returns>認証キー(ACCESS-KEY)の文字列</returns>
        public static string ComputeAccessKey()
        {
            return ComputeAccessKey(AccessKeyLength);
        }

        /// <summary>認証キー(ACCESS-KEY)の文字列の生成</summary>
        /// <param name="length">生成する文字列長</param>
        /// <returns>認証キー(ACCESS-KEY)の文字列</returns>
        public static string ComputeAccessKey(int length)
        {
            // There is no range check here, unlike ComputeSalt. The default length of 64 uses 48
            // random bytes.
            return ComputeRandomKey(length);
        }

        /// <summary>ソルト(salt)または認証キー(ACCESS-KEY)の共通文字列の生成</summary>
        /// <param name="length">生成する文字列長</param>
        /// <returns>ソルト(salt)または認証キー(ACCESS-KEY)の文字列</returns>
        private static string ComputeRandomKey(int length)
        {
            // base64の1文字は6ビット分なので、必要な文字数分の乱数バイトを用意する
            var randomBytes = new byte[(length * 6 + 7) / 8];
            // The byte count is length × 6 bits rounded up to whole bytes. For example, length 21
            // gives 16 bytes, whose Base64 form has 22 data characters before its padding, so the
            // first 21 characters never include '='.
            using (var random = new RNGCryptoServiceProvider())
            {
                random.GetBytes(randomBytes);
            }
            // base64変換文字列
            return Convert.ToBase64String(randomBytes).Substring(0, length);
        }

        /// <summary>
        /// 入力パスワードの検証(半角英数字4～256文字)
        /// </summary>
        /// <param name="password">入力するパスワード</param>
        /// <returns></returns>
        public static bool ValidateInputPassword(string password)
        {
            // Only ASCII letters and digits, 4 to 256 characters long, pass. The IsNullOrEmpty
            // check keeps null away from Regex.IsMatch, which throws on null.
            return !string.IsNullOrEmpty(password) &&
            Regex.IsMatch(password, @"^[A-Za-z0-9]{4,256}$");
        }

        /// <summary>
        /// ストレッチ回数のバージョンを変換して回数を求める
        /// </summary>
        /// <param name="stretchVersion">ストレッチ回数のバージョン</param>
        /// <returns>ストレッチ回数</returns>
        public static int ConvertStretchVersionToStretchCount(int stretchVersion)
        {
            if (stretchVersion < MinStretchVersion || MaxStretchVersion < stretchVersion)
            {
                throw new ArgumentOutOfRangeException("stretchVersion", "bad version");
            }
            // Math.Pow returns a double. The largest allowed result, 10^9, still fits in an int.
            return (int)(Math.Pow(10, stretchVersion));
        }
    }
}
