using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Common.Json
{
    /// <summary>
    /// A parsed JSON value (object, array or scalar), held as a Newtonsoft.Json token.
    /// </summary>
    public class JsonData
    {
        private readonly JToken _token;

        public JsonData(JToken token)
        {
            _token = token;
        }

        public static JsonData ToJsonObject(string json)
        {
            return JsonMapper.ToObject(json);
        }

        public bool HasKey(string key)
        {
            JObject obj = _token as JObject;
            return obj != null && obj.ContainsKey(key);
        }

        /// <summary>
        /// A missing key or a JSON null reads as null; indexing a scalar or an array throws.
        /// </summary>
        public JsonData this[string key]
        {
            get
            {
                JToken value = _token[key];
                return value == null || value.Type == JTokenType.Null ? null : new JsonData(value);
            }
        }

        public string ToJson()
        {
            return _token.ToString(Formatting.None);
        }

        /// <summary>
        /// A scalar gives its plain text ("200", "abc"), an object or array its JSON.
        /// </summary>
        public override string ToString()
        {
            JValue value = _token as JValue;
            return value != null ? Convert.ToString(value.Value, CultureInfo.InvariantCulture) : ToJson();
        }

        public static explicit operator int(JsonData data)
        {
            return (int)data._token;
        }
    }
}
