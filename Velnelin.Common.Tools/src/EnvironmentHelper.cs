/*
 * Reads and writes machine-level environment variables, optionally passing the values through
 * DpapiHelper so that they are stored encrypted for this machine.
 */
namespace Velnelin.Common.Tools
{
    using System;

    /// <summary>
    /// 環境変数助っ人
    /// 機種ごとに暗号化/複合化対応
    /// </summary>
    public static class EnvironmentHelper
    {
        public static string GetMachine(string key, bool decrypt = false)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException(nameof(key));
            }

            var temp = Environment.GetEnvironmentVariable(key, EnvironmentVariableTarget.Machine);
            // A missing or empty variable skips decryption, and a missing one becomes an empty
            // string below.
            var ret = ( decrypt && !string.IsNullOrEmpty(temp) ) ? DpapiHelper.DecryptLocalMachine(temp) : temp;

            return ret ?? string.Empty;
        }

        public static void SetMachine(string key, string value, bool crypt = false)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException(nameof(key));
            }

            // The expression binds as crypt ? encrypt(value) : (value ?? empty), so null is stored
            // as an empty string either way, which removes the variable at machine scope; writing
            // at machine scope requires administrative rights.
            var temp = ( crypt ) ? DpapiHelper.CryptLocalMachine(value) : value ?? string.Empty;

            Environment.SetEnvironmentVariable(key, temp, EnvironmentVariableTarget.Machine);
        }
    }
}
