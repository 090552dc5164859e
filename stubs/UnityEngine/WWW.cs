// Stand-in for the engine's UnityEngine.WWW and WWWForm: a form posted through UnityWebRequest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine.Networking;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction
    {
        private readonly AsyncOperation _operation;

        public WWW(string url, WWWForm form)
        {
            var request = new UnityWebRequest(url, "POST");
            request.downloadHandler = new DownloadHandlerBuffer();
            request.uploadHandler = new UploadHandlerRaw(form.data);
            foreach (KeyValuePair<string, string> h in form.headers)
            {
                request.SetRequestHeader(h.Key, h.Value);
            }
            _operation = request.SendWebRequest();
        }

        /// <summary>
        /// keepWaiting is all this WWW offers; Unity's WWW also exposes the response's text, bytes
        /// and error.
        /// </summary>
        public override bool keepWaiting
        {
            get { return !_operation.isDone; }
        }
    }

    /// <summary>
    /// Fields only are sent url-encoded; with binary data the form is multipart.
    /// </summary>
    public class WWWForm
    {
        private readonly List<(string name, byte[] value, string file, string type)> _fields = new List<(string, byte[], string, string)>();
        private readonly string _boundary = Guid.NewGuid().ToString("N");

        public void AddField(string fieldName, string value)
        {
            _fields.Add((fieldName, Encoding.UTF8.GetBytes(value), null, null));
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null)
        {
            _fields.Add((fieldName, contents, fileName ?? "file.dat", mimeType ?? "application/octet-stream"));
        }

        private bool multipart
        {
            get { return _fields.Exists(f => f.file != null); }
        }

        public Dictionary<string, string> headers
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "Content-Type", multipart ? "multipart/form-data; boundary=" + _boundary : "application/x-www-form-urlencoded" }
                };
            }
        }

        public byte[] data
        {
            get
            {
                if (!multipart)
                {
                    return Encoding.UTF8.GetBytes(string.Join("&", _fields.Select(f =>
                        Uri.EscapeDataString(f.name) + "=" + Uri.EscapeDataString(Encoding.UTF8.GetString(f.value)))));
                }
                var m = new MemoryStream();
                void Write(string s) => m.Write(Encoding.UTF8.GetBytes(s));
                foreach (var f in _fields)
                {
                    Write("--" + _boundary + "\r\nContent-Disposition: form-data; name=\"" + f.name + "\""
                        + (f.file == null ? "" : "; filename=\"" + f.file + "\"\r\nContent-Type: " + f.type) + "\r\n\r\n");
                    m.Write(f.value);
                    Write("\r\n");
                }
                Write("--" + _boundary + "--\r\n");
                return m.ToArray();
            }
        }
    }
}
