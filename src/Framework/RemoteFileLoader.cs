/*
 * Downloads one URL into memory and reports the result to Lua. Load runs the request as a
 * coroutine on the Scheduler singleton. On completion the coroutine passes either the downloaded
 * bytes or the error text to its listener. Cancel stops a request in flight and disposes it, and
 * after that neither callback runs.
 */
using System.Collections;
using LuaInterface;
using UnityEngine;
using UnityEngine.Networking;

namespace Framework
{
    /// <summary>
    /// 下载一个远程文件：成功时用文件的字节调用completeCallback，失败时用错误调用errorCallback
    /// </summary>
    public class RemoteFileLoader
    {
        private readonly string _url;
        private readonly LuaListener _completeListener;
        private readonly LuaListener _errorListener;
        private UnityWebRequest _request;
        private Coroutine _coroutine;

        public RemoteFileLoader(string url, LuaFunction completeCallback, LuaFunction errorCallback, LuaTable callObject)
        {
            _url = url;
            // Both listeners share the same self table and have no fixed arguments, so Lua gets
            // (callObject, bytes) or (callObject, error).
            _completeListener = new LuaListener(completeCallback, callObject);
            _errorListener = new LuaListener(errorCallback, callObject);
        }

        public void Load()
        {
            // The handle is kept so that Cancel can stop this coroutine.
            _coroutine = MonoSingleton<Scheduler>.instance.StartCoroutine(SendWebRequest());
        }

        public void Cancel()
        {
            // After completion or an earlier cancel the handle is null, so a later Cancel does
            // nothing.
            if (_coroutine != null)
            {
                MonoSingleton<Scheduler>.instance.StopCoroutine(_coroutine);
                _coroutine = null;
                // Stopping the coroutine alone would leave the request open, so it is also
                // disposed here.
                _request.Dispose();
                _request = null;
            }
        }

        private IEnumerator SendWebRequest()
        {
            _request = new UnityWebRequest(_url);
            _request.downloadHandler = new DownloadHandlerBuffer();
            yield return _request.SendWebRequest();

            // Cleared before the callbacks run, so a Cancel made from inside a callback finds
            // nothing to stop.
            _coroutine = null;
            // The error and the data are read before Dispose, because they are needed after the
            // request is released.
            string error = _request.error;
            byte[] data = _request.downloadHandler.data;
            _request.Dispose();
            _request = null;
            // A null or empty error counts as success, and the bytes go to the complete listener.
            if (string.IsNullOrEmpty(error))
            {
                _completeListener.Invoke(data);
            }
            else
            {
                _errorListener.Invoke(error);
            }
        }
    }
}
