// Stand-in for the engine's UnityEngine.Networking.UnityWebRequest: http(s) through HttpClient, file:// from the file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        private static readonly HttpClient Client = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = Timeout.InfiniteTimeSpan };
        private readonly string _url;
        private readonly string _method;
        private readonly Dictionary<string, string> _headers = new Dictionary<string, string>();
        private readonly CancellationTokenSource _cancel = new CancellationTokenSource();
        private Dictionary<string, string> _responseHeaders;
        private byte[] _data;
        private long _downloaded;
        private long _uploaded;

        public UnityWebRequest(string url) : this(url, "GET")
        {
        }

        public UnityWebRequest(string url, string method)
        {
            _url = url;
            _method = method;
        }

        /// <summary>
        /// Seconds; 0 waits for ever.
        /// </summary>
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public string error { get; private set; }

        public ulong downloadedBytes
        {
            get { return (ulong)Interlocked.Read(ref _downloaded); }
        }

        public ulong uploadedBytes
        {
            get { return (ulong)Interlocked.Read(ref _uploaded); }
        }

        public void SetRequestHeader(string name, string value)
        {
            _headers[name] = value;
        }

        public Dictionary<string, string> GetResponseHeaders()
        {
            return _responseHeaders;
        }

        /// <summary>
        /// The transfer runs on a task; the operation is done on the first frame after it ends.
        /// </summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (timeout > 0)
            {
                _cancel.CancelAfter(timeout * 1000);
            }
            // Each call starts another transfer on the same request; Unity instead throws when a
            // request that was already sent is sent again.
            return new UnityWebRequestAsyncOperation(this, Task.Run(Transfer));
        }

        public void Dispose()
        {
            _cancel.Cancel();
        }

        private async Task Transfer()
        {
            try
            {
                var uri = new Uri(_url);
                if (uri.IsFile)
                {
                    _data = await File.ReadAllBytesAsync(uri.LocalPath, _cancel.Token);
                    _downloaded = _data.Length;
                    return;
                }
                var message = new HttpRequestMessage(new HttpMethod(_method), uri);
                // Its own connection, closed after it, so the result depends only on the server.
                message.Headers.ConnectionClose = true;
                if (uploadHandler != null)
                {
                    message.Content = new Body(this, uploadHandler.data);
                }
                foreach (KeyValuePair<string, string> h in _headers)
                {
                    if (!message.Headers.TryAddWithoutValidation(h.Key, h.Value))
                    {
                        message.Content?.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                }
                using (HttpResponseMessage response = await Client.SendAsync(message, HttpCompletionOption.ResponseHeadersRead, _cancel.Token))
                {
                    _responseHeaders = response.Headers.NonValidated.Concat(response.Content.Headers.NonValidated)
                        .ToDictionary(h => h.Key, h => h.Value.ToString());
                    Stream body = await response.Content.ReadAsStreamAsync(_cancel.Token);
                    var m = new MemoryStream();
                    var buffer = new byte[8192];
                    int n;
                    while ((n = await body.ReadAsync(buffer, _cancel.Token)) > 0)
                    {
                        m.Write(buffer, 0, n);
                        Interlocked.Add(ref _downloaded, n);
                    }
                    _data = m.ToArray();
                    if ((int)response.StatusCode >= 400)
                    {
                        error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (OperationCanceledException)
            {
                error = "Request timeout";
            }
            catch (Exception e)
            {
                // A failure to resolve or reach the host leaves the .NET exception's message as
                // error here, where Unity sets its own fixed error messages for such failures.
                error = e.Message;
            }
        }

        internal void Finish()
        {
            try
            {
                downloadHandler?.Receive(_data ?? new byte[0], _url, error == null);
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        /// <summary>
        /// The upload body; uploadedBytes counts it once it is written out.
        /// </summary>
        private class Body : HttpContent
        {
            private readonly UnityWebRequest _request;
            private readonly byte[] _data;

            public Body(UnityWebRequest request, byte[] data)
            {
                _request = request;
                _data = data;
            }

            protected override async Task SerializeToStreamAsync(Stream stream, TransportContext context)
            {
                await stream.WriteAsync(_data);
                Interlocked.Add(ref _request._uploaded, _data.Length);
            }

            protected override bool TryComputeLength(out long length)
            {
                length = _data.Length;
                return true;
            }
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        private readonly UnityWebRequest _request;

        internal UnityWebRequestAsyncOperation(UnityWebRequest request, Task transfer) : base(transfer)
        {
            _request = request;
        }

        internal override void Finish()
        {
            _request.Finish();
        }
    }
}
