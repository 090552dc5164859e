/*
 * POST request whose body is a JSON object held as a dictionary. The dictionary is filled either
 * by parsing a whole JSON text or by adding keys one at a time. It is serialized as UTF-8 when the
 * handler asks for the data.
 */
using System.Collections.Generic;
using MiniJSON;
using System.Text;

namespace Framework
{
    /// <summary>
    /// Json格式的网络请求类
    /// </summary>
    public class HttpRequest_JsonData : HttpRequest
    {
        private Dictionary<string, object> _jsonObject;

        public HttpRequest_JsonData(string url) : base(url, HttpRequestType.POST)
        {
            _jsonObject = new Dictionary<string, object>();
        }

        public void SetContent(string jsonString)
        {
            // Replaces any parameters added before; text whose top level is not a JSON object
            // makes the cast throw.
            _jsonObject = (Dictionary<string, object>)Json.Deserialize(jsonString);
        }

        public void AddParameter(string key, object value)
        {
            // Dictionary.Add throws ArgumentException on a key that is already present.
            _jsonObject.Add(key, value);
        }

        public override Dictionary<string, string> GetHeaders()
        {
            Dictionary<string, string> headers = new Dictionary<string, string>();
            headers.Add("Content-Type", "application/json;charset=utf-8");
            return headers;
        }

        public override byte[] GetData()
        {
            return Encoding.UTF8.GetBytes(Json.Serialize(_jsonObject));
        }
    }
}
