/*
 * POST request that delegates to Unity's WWWForm: text and binary fields are added to the form,
 * and both the headers and the body come from it. WWWForm chooses the Content-Type itself,
 * URL-encoded while it holds only text and multipart once binary data is added.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Framework
{
    /// <summary>
    /// Form格式的网络请求类
    /// </summary>
    public class HttpRequest_WWWFormData : HttpRequest
    {
        private WWWForm _formData;
        public HttpRequest_WWWFormData(string url) : base(url, HttpRequestType.POST)
        {
            _formData = new WWWForm();
        }

        public void AddParameter(string key, string value)
        {
            _formData.AddField(key, value);
        }

        public void AddParameterBytes(string key, byte[] value)
        {
            _formData.AddBinaryData(key, value);
        }

        public void AddFileObject(string key, string name, byte[] value, string mediaType)
        {
            _formData.AddBinaryData(key, value, name, mediaType);
        }

        public override Dictionary<string, string> GetHeaders()
        {
            return _formData.headers;
        }

        public override byte[] GetData()
        {
            return _formData.data;
        }
    }
}
