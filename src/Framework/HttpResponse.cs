/*
 * Base response carrying the id of the request it answers and an error text. SetContent fills it
 * from a finished UnityWebRequest and then lets a subclass decode the body through Decode.
 * SetError sets only the error and skips decoding.
 */
using UnityEngine;
using UnityEngine.Networking;
using MiniJSON;
using LuaInterface;

namespace Framework
{
    /// <summary>
    /// 网络响应基类
    /// </summary>
    public class HttpResponse
    {
        private int _requestId;
        private string _error;

        public int requestId
        {
            get
            {
                return _requestId;
            }
        }
        public string error
        {
            get
            {
                return _error;
            }
        }


        public HttpResponse(int requestId)
        {
            _requestId = requestId;
        }

        public void SetContent(UnityWebRequest www)
        {
            _error = www.error;
            // Any Unity error text is replaced with one generic message, and Decode still runs
            // afterwards, even on failure.
            if (!string.IsNullOrEmpty(_error))
            {
                _error = "网络异常";
            }
            Decode(www);
        }

        /// <summary>
        /// 直接设置错误信息，通常用于请求过程中，发生网络超时等情况。
        /// </summary>
        public void SetError(string error)
        {
            _error = error;
        }

        //解码网路请求的数据
        protected virtual void Decode(UnityWebRequest www)
        {

        }
    }
}
