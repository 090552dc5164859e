/*
 * Runs one request in a coroutine on the Scheduler, while a per-frame tick counts elapsed time for
 * the timeout. Handle starts both. The coroutine builds a UnityWebRequest, waits for it, stops the
 * tick and passes an HttpResponse_Lua to every listener. If the tick passes the timeout before any
 * byte has moved, the coroutine is stopped and the listeners get an error response instead.
 * Listeners are cleared after they are called, so each runs at most once, and one added after
 * delivery is never called.
 */
using MiniJSON;
using UnityEngine;
using UnityEngine.Networking;
using System.Collections;
using System.Collections.Generic;
using System;
using LuaInterface;

namespace Framework
{
    /// <summary>
    /// 网络请求处理器。
    /// 调用流程：构造请求参数（request），HttpManager构建请求处理器(RequestHandler)，上层添加回调（Listener），RequestHandler处理请求，上层Lua注册请求回调，
    /// </summary>
    public class HttpRequestHandler
    {
        private HttpRequest _request;
        private UnityWebRequest _www;
        private List<LuaListener> _listLuaListeners = new List<LuaListener>();
        private List<Action<HttpResponse>> _listCsListeners = new List<Action<HttpResponse>>();
        private float _loadTime = 0;
        private Coroutine _coroutine;
        private int _timeOutSecond;

        public HttpRequestHandler(HttpRequest request)
        {
            _request = request;
            // Copied once here, so the timeout is fixed when the handler is built.
            _timeOutSecond = _request.TimeOutSecond;
        }

        public void AddListener(LuaFunction callback, LuaTable callObject)
        {
            LuaListener listener = new LuaListener(callback, callObject);
            _listLuaListeners.Add(listener);
        }

        public void AddListener(Action<HttpResponse> callback)
        {
            _listCsListeners.Add(callback);
        }

        //开始请求网络
        public void Handle()
        {
            // Elapsed time restarts from zero on every Handle.
            _loadTime = 0;
            Scheduler.instance.AddLateFrameListener(1, OnTick, 0);
            _coroutine = Scheduler.instance.StartCoroutine(StartRequest());
        }

        //协程请求
        IEnumerator StartRequest()
        {
            // GET requests send no body and none of the request's headers.
            if (_request.requestType == HttpRequestType.GET)
            {
                _www = new UnityWebRequest(_request.url);
                _www.downloadHandler = new DownloadHandlerBuffer();
            }
            else
            {
                _www = new UnityWebRequest(_request.url, "POST");
                _www.downloadHandler = new DownloadHandlerBuffer();
                _www.uploadHandler = new UploadHandlerRaw(_request.GetData());
                foreach (var header in _request.GetHeaders())
                {
                    _www.SetRequestHeader(header.Key, header.Value);
                }
            }
            // Execution resumes here only when the request finishes, with or without an error; a
            // timeout that stops the coroutine skips everything below.
            yield return _www.SendWebRequest();
            
            Scheduler.instance.RemoveLateFrameListener(OnTick);
            _coroutine = null;
            // The response type is always HttpResponse_Lua, whatever content type the server
            // returns.
            HttpResponse_Lua response = new HttpResponse_Lua(_request.id);
            response.SetContent(_www);

            InvokeListener(response);
        }

        private void InvokeListener(HttpResponse response)
        {
            // Lua listeners run first, then the C# ones; both lists are emptied afterwards.
            for (int i = 0, length = _listLuaListeners.Count; i < length; i++)
            {
                _listLuaListeners[i].Invoke(response);
            }
            _listLuaListeners.Clear();
            for (int i = 0; i < _listCsListeners.Count; i++)
            {
                _listCsListeners[i](response);
            }
            _listCsListeners.Clear();
        }

        private void OnTick(float deltaTime)
        {
            _loadTime += deltaTime;
            // The comparison is strictly greater. With the default 10 seconds and ticks of 0.5
            // seconds, the check first passes on the 21st tick, at 10.5 seconds.
            if (_loadTime > _timeOutSecond)
            {
                OnTimeOut();
            }
        }

        //处理超时
        private void OnTimeOut()
        {
            // The tick is removed first, so the timeout check fires at most once per Handle.
            Scheduler.instance.RemoveLateFrameListener(OnTick);
            // Once any byte has been uploaded or downloaded, the request is left to finish on its
            // own and no error response is sent.
            if (_www.downloadedBytes == 0 && _www.uploadedBytes == 0)
            {
                if (_coroutine != null)
                {
                    Scheduler.instance.StopCoroutine(_coroutine);
                    _coroutine = null;

                    _www.Dispose();
                    _www = null;
                   
                }
                HttpResponse_Lua response = new HttpResponse_Lua(_request.id);
                response.SetError("网络异常");
                InvokeListener(response);
            }
        }
    }
}
