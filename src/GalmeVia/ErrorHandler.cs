/*
 * Reports errors to a remote log server: a hook on Unity's log stream posts the first error or
 * exception seen in the process, and CollectMessage posts on every call. Both paths fill the
 * shared id, typ and data fields and then start DoPost on the Scheduler, which reads those fields
 * when it builds its form.
 */
namespace GalmeVia
{
    using Core;
    using System;
    using System.Collections;
    using System.Text;
    using UnityEngine;
    using UnityEngine.Networking;
    using Framework;

    public class ErrorHandler:MonoSingleton<ErrorHandler>
    {
        /// <summary>
        /// Static, so the automatic report fires once per process rather than once per component
        /// instance.
        /// </summary>
        private static bool _isFirstTime = true;
		private static string LogFilePath;

        private string id;
        private string typ;
        private string data;

        /// <summary>
        /// The hook is attached here, so log messages raised before this component starts are not
        /// seen.
        /// </summary>
        private void Start()
        {
            Application.logMessageReceived += OnLogMessage;
        }

        private void OnLogMessage(string logString, string stackTrace, LogType type)
        {
            if (type == LogType.Error || type == LogType.Exception)
            {
                // Later errors and exceptions pass through unreported; after this flag is cleared,
                // reports are sent only through CollectMessage.
                if (_isFirstTime)
                {
                    _isFirstTime = false;
                    id = "xblsurvivalClient_" + Config.Env;
                    typ = "log";
                    data = GetUniformData(logString, stackTrace);
                    Scheduler.instance.StartCoroutine(DoPost());
                }
            }
        }

        public void CollectMessage(string logString, string stackTrace)
        {
            id = "xblsurvivalClient_" + Config.Env;
            typ = "log";
            data = GetUniformData(logString, stackTrace);
            Scheduler.instance.StartCoroutine(DoPost());
        }

        /// <summary>
        /// Joins resource version, device model, operating system, message and stack trace with
        /// underscores, giving
        /// "&lt;version&gt;_&lt;model&gt;_&lt;os&gt;_&lt;message&gt;_&lt;stack&gt;".
        /// </summary>
        private string GetUniformData(string logString, string stackTrace)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Config.ResVersion);
            sb.Append("_");
            sb.Append(SystemInfo.deviceModel);
            sb.Append("_");
            sb.Append(SystemInfo.operatingSystem);
            sb.Append("_");
            sb.Append(logString);
            sb.Append("_");
            sb.Append(stackTrace);
            return sb.ToString();
        }

        /// <summary>
        /// Posts the form to the URL that Config returns for the key logHttpServer; the coroutine
        /// ends when the request finishes, and the response is not read.
        /// </summary>
        private IEnumerator DoPost()
        {
            WWWForm form = new WWWForm();
            form.AddField("id", id);
            form.AddField("typ", typ);
            form.AddField("data", data);
            form.AddField("appName", "xblMathNumber");
            WWW www = new WWW(Config.GetHttpServer("logHttpServer"), form);
            yield return www;
        }
    }
}
