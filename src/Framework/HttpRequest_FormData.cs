/*
 * POST request whose body is multipart form data, built by a MultipartFormData object from text
 * fields, raw byte fields and file parts. GetHeaders sends a Content-Type that carries the same
 * boundary the form uses, so the server can split the parts that GetData produces.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Framework
{
    /// <summary>
    /// 表单数据的网络请求类
    /// </summary>
    public class HttpRequest_FormData : HttpRequest
    {
        private MultipartFormData _formData;

        public HttpRequest_FormData(string url) : base(url, HttpRequestType.POST)
        {
            _formData = new MultipartFormData();
        }

        public void AddParameter(string key, string value)
        {
            _formData.AddParameter(key, value);
        }

        public void AddParameterBytes(string key, byte[] value)
        {
            _formData.AddParameter(key, value);
        }

        public void AddFileObject(string key, string name, byte[] value, string mediaType)
        {
            // The whole array is attached, from offset 0 to its length; a null array throws here.
            _formData.AddFileObject(key, name, value, 0, value.Length, mediaType);
        }

        public override Dictionary<string, string> GetHeaders()
        {
            Dictionary<string, string> headers = new Dictionary<string, string>();
            headers.Add("Content-Type", "multipart/form-data; boundary=" + _formData.Boundary);
            return headers;
        }

        public override byte[] GetData()
        {
            return _formData.GetDataBytes(4096);
        }
    }
}
