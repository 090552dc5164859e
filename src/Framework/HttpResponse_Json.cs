/*
 * Response whose body text is parsed by MiniJSON into dictionaries, lists and primitive values,
 * exposed through jsonObject once SetContent has called Decode.
 */
using MiniJSON;
using UnityEngine.Networking;

namespace Framework
{
    public class HttpResponse_Json : HttpResponse
    {
        private object _jsonObject;

        public object jsonObject
        {
            get
            {
                return _jsonObject;
            }
        }

        public HttpResponse_Json(int requestId) : base(requestId)
        {
        }

        protected override void Decode(UnityWebRequest www)
        {
            string text = www.downloadHandler.text;
            _jsonObject = Json.Deserialize(text);
        }
    }
}
