/*
 * Single entry point for sending an HttpRequest. Each call builds a new HttpRequestHandler,
 * attaches the optional Lua or C# callback, and starts it with Handle. Nothing is kept here, so
 * calls are independent, and each callback is attached before its request begins.
 */
using MiniJSON;
using UnityEngine.Networking;
using System;
using LuaInterface;

namespace Framework
{
    /// <summary>
    /// 网络请求管理器
    /// </summary>
    public class HttpManager : Singleton<HttpManager>
    {
        public void Request(HttpRequest request)
        {
            HttpRequestHandler handler = new HttpRequestHandler(request);
            handler.Handle();
        }

        public void Request(HttpRequest request, LuaFunction callback, LuaTable callObject)
        {
            HttpRequestHandler handler = new HttpRequestHandler(request);
            handler.AddListener(callback, callObject);
            handler.Handle();
        }

        public void Request(HttpRequest request, Action<HttpResponse> callback)
        {
            HttpRequestHandler handler = new HttpRequestHandler(request);
            handler.AddListener(callback);
            handler.Handle();
        }
    }
}
