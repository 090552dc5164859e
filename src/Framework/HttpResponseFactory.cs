/*
 * Chooses an HttpResponse subclass from a Content-Type string; its only entry maps the JSON type
 * to HttpResponse_Json.
 */
using System;
using System.Collections.Generic;

namespace Framework
{
    /// <summary>
    /// 网络响应的工厂类
    /// </summary>
    public class HttpResponseFactory
    {
        private static Dictionary<string, Func<int, HttpResponse>> _mapContentType2response = new Dictionary<string, Func<int, HttpResponse>> {
            {"application/json; charset=utf-8", CreateResponseJson  },
        };
        public static HttpResponse CreateResponse(string contentType, int requestId)
        {
            // The lookup is by exact string, so "application/json" without the charset suffix, or
            // any other type, throws KeyNotFoundException.
            return _mapContentType2response[contentType](requestId);
        }

        private static HttpResponse CreateResponseJson(int requestId)
        {
            return new HttpResponse_Json(requestId);
        }
    }
}
