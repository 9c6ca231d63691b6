using System.IO;
using Newtonsoft.Json;

namespace CreatorSuite.Core.Shared.JSON.Handler
{
    /// <summary>
    /// Reads and writes the tool's JSON files. Newtonsoft.Json honours DataContract / DataMember,
    /// so a [DataContract] type writes only its [DataMember] members.
    /// </summary>
    public static class JsonHandler
    {
        public static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value, Formatting.Indented);
        }

        public static void SaveJson(string path, object value)
        {
            File.WriteAllText(path, Serialize(value));
        }

        public static T DeserializeFile<T>(string path)
        {
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
        }
    }
}
