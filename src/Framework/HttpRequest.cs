/*
 * Describes an outgoing request: its URL, GET or POST, a timeout in seconds, and an id drawn from
 * a static counter so a response can be matched to its request. Subclasses provide the headers and
 * the body. HttpRequestHandler reads both for POST but uses only the URL for GET.
 */
using MiniJSON;
using UnityEngine;
using UnityEngine.Networking;
using System.Collections.Generic;

namespace Framework
{
    /// <summary>
    /// 网络请求基类
    /// </summary>
    public enum HttpRequestType
    {
        GET,
        POST
    }

    public abstract class HttpRequest
    {
        public string url;
        public int id;
        private HttpRequestType _requestType;

        /// <summary>
        /// 获取请求的Header信息
        /// </summary>
        public abstract Dictionary<string, string> GetHeaders();

        /// <summary>
        /// 获取客户端请求方式：GET、POST
        /// </summary>
        public HttpRequestType requestType
        {
            get
            {
                return _requestType;
            }
        }

        /// <summary>
        /// 请求超时时间，单位秒，默认为10秒
        /// </summary>
        public int TimeOutSecond { get; set; }

        //请求id，防止回调的时候发生错乱，将结果返回给正确的请求
        private static int RequestCount = 1;

        public HttpRequest(string url, HttpRequestType requestType)
        {
            // Ids start at 1 and rise by one for each request constructed, of any subclass.
            id = RequestCount++;

            this.url = url;
            this._requestType = requestType;
            // HttpRequestHandler copies this value when it is created, so later changes to
            // TimeOutSecond do not affect an existing handler.
            TimeOutSecond = 10;
        }

        /// <summary>
        /// 获取请求的数据
        /// </summary>
        public virtual byte[] GetData()
        {
            // The body is null by default; POST subclasses override it.
            return null;
        }
    }
}
