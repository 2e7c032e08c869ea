/*
 * Deep-copies an object by serializing it with BinaryFormatter into a MemoryStream and
 * deserializing it back. The object graph must be serializable, null input returns default(T), and
 * the finally block closes the stream even when either step throws.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace PrescribeCommon
{
    public class DeepCopyHelper
    {
        public static T DeepCopy<T>(T target)
        {
            if (target == null) { return default(T); }

            T result;
            var bf = new BinaryFormatter();
            var ms = new MemoryStream();
            try
            {
                bf.Serialize(ms, target);
                ms.Position = 0;
                result = (T)bf.Deserialize(ms);
            }
            finally
            {
                ms.Close();
            }
            return result;
        }
    }
}
