#nullable enable
using Newtonsoft.Json;

namespace PrescribeCommon
{
    /// <summary>
    /// Json.NETヘルパー
    /// </summary>
    public class JsonNetHelper
    {
        /// <summary>
        /// jsonに変換
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static string ToJson(object o) => JsonConvert.SerializeObject(o);

        /// <summary>
        /// jsonからpocoへ
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static T FromJson<T>(string json) => JsonConvert.DeserializeObject<T>(json);
    }
}
