/*
 * Response that HttpRequestHandler hands to its Lua and C# listeners. Decode keeps the body both
 * as text and as raw bytes and records the Content-Type header. On a timeout only SetError runs,
 * so text, bytes and contentType stay null.
 */
using LuaInterface;
using System;
using UnityEngine;
using UnityEngine.Networking;

namespace Framework
{
    public class HttpResponse_Lua : HttpResponse
    {
        private string _text;
        private byte[] _bytes;
        private string _contentType;

        public string text
        {
            get
            {
                return _text;
            }
        }

        public byte[] bytes
        {
            get
            {
                return _bytes;
            }
        }

        public string contentType
        {
            get
            {
                return _contentType;
            }
        }

        public HttpResponse_Lua(int requestId) : base(requestId)
        {
        }

        protected override void Decode(UnityWebRequest www)
        {
            _text = www.downloadHandler.text;
            _bytes = www.downloadHandler.data;
            if (www.GetResponseHeaders() != null && www.GetResponseHeaders().ContainsKey("Content-Type"))
            {
                _contentType = www.GetResponseHeaders()["Content-Type"];
            }
            else
            {
                // Without a Content-Type header the JSON type is assumed, the same string
                // HttpResponseFactory maps to HttpResponse_Json.
                _contentType = "application/json; charset=utf-8";
            }
        }
    }
}
