namespace Velnelin.Common.Tools
{
    using System;

    /// <summary>
    /// 拡張メソッド
    /// </summary>
    public static class ExtendMethod
    {
        /// <summary>
        /// ulong専用
        /// 0をDBNullに変換する
        /// 使用用途：ストアドにパラメータを格納する場合、0だとDefaultで定義していても
        ///           強制的に0が格納されてしまう。SQL上のnullにするには DBNull.Valueを格納する必要がある
        /// </summary>
        /// <param name="o"></param>
        /// <returns>0で呼び出し⇒DBNull.Value  それ以外はそのまま値</returns>
        public static object ZeroToDBNullValue(this ulong o)
        {
            // A zero can therefore never be stored through this method. It always reaches the
            // procedure as SQL NULL.
            if (o == 0UL)
            {
                return DBNull.Value;
            }

            // The non-zero value is returned boxed as ulong.
            return o;
        }

        /// <summary>
        /// null値を指定した文字列に置き換える
        /// </summary>
        /// <param name="o"></param>
        /// <param name="nullStr">nullの場合に差し替えたい文字 nullを指定しても同じ扱いとする</param>
        /// <returns></returns>
        public static string NullToString(this object o, string nullStr = "null")
        {
            // Passing null as the replacement falls back to "null", so the result is never null.
            nullStr = nullStr ?? "null";

            // An object whose ToString returns null also gives nullStr.
            return o?.ToString() ?? nullStr;
        }

        /// <summary>
        /// null値を空文字に置き換える
        /// </summary>
        /// <param name="s"></param>
        /// <returns>null以外は、そのまま値</returns>
        public static string NullToEmpty(this string s)
        {
            return s ?? string.Empty;
        }

        /// <summary>
        /// Null値をデフォルトコンストラクタの値に置き換える
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="o"></param>
        /// <returns>引数がnullであればデフォルトコンストラクタ、以外であれば引数の値</returns>
        public static T NullToObject<T>(this T o)
        where T : new()
        {
            // For a value type, o is never null, so it is always returned unchanged.
            if (o != null)
            {
                return o;
            }

            return new T();
        }

        /// <summary>
        /// 文字列を復号化する
        /// </summary>
        public static string DecryptOrEmpty(this string s)
        {
            // Null and empty text skip decryption and give an empty string.
            return ( !string.IsNullOrEmpty(s) ) ? SecurityTool.Decrypt(s) : string.Empty;
        }

        /// <summary>
        /// 文字列を復号化する null/empty/復号化失敗の場合null
        /// </summary>
        public static string DecryptOrNull(this string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }

            var ret = SecurityTool.Decrypt(s);

            // An empty decryption result is also reported as null, so callers only need to check
            // for null.
            return ( !string.IsNullOrEmpty(ret) ) ? ret : null;
        }
    }
}
