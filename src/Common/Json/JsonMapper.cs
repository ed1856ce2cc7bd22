using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Common.Json
{
    public static class JsonMapper
    {
        /// <summary>
        /// Parses JSON text; strings that look like dates stay strings.
        /// </summary>
        public static JsonData ToObject(string json)
        {
            using (JsonTextReader reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
            {
                return new JsonData(JToken.ReadFrom(reader));
            }
        }
    }
}
