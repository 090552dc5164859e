/*
 * Builds a multipart/form-data body in memory. Each Add call encodes one complete part at once,
 * with its boundary line, headers, payload and trailing CRLF, and stores it in order. GetDataBytes
 * joins the parts and adds the closing delimiter. The request's Content-Type header must carry the
 * same Boundary value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Framework
{
    /// <summary>
    /// multipart/form-data 请求体
    /// </summary>
    public class MultipartFormData
    {
        /// <summary>
        /// Holds the encoded parts in the order they were added, which is the order they appear in
        /// the body.
        /// </summary>
        private readonly List<byte[]> _listPart = new List<byte[]>();

        public string Boundary { get; private set; }

        public MultipartFormData()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each instance has a
            // 36-character boundary that is unlikely to appear in the payload.
            Boundary = "----" + Guid.NewGuid().ToString("N");
        }

        public void AddParameter(string key, string value)
        {
            AddPart("Content-Disposition: form-data; name=\"" + key + "\"\r\n\r\n", Encoding.UTF8.GetBytes(value));
        }

        public void AddParameter(string key, byte[] value)
        {
            // Byte values get an octet-stream content type, while string values are sent as UTF-8
            // text with no Content-Type line.
            AddPart("Content-Disposition: form-data; name=\"" + key + "\"\r\nContent-Type: application/octet-stream\r\n\r\n", value);
        }

        public void AddFileObject(string key, string name, byte[] value, int offset, int count, string mediaType)
        {
            // Only the slice from offset of length count is copied, so the caller can pass a
            // larger buffer.
            AddPart("Content-Disposition: form-data; name=\"" + key + "\"; filename=\"" + name + "\"\r\nContent-Type: " + mediaType + "\r\n\r\n", value, offset, count);
        }

        /// <summary>
        /// bufferSize是写入流的初始容量
        /// </summary>
        public byte[] GetDataBytes(int bufferSize)
        {
            // bufferSize only sets the starting capacity; the stream grows as needed, so a small
            // value still works.
            using (MemoryStream stream = new MemoryStream(bufferSize))
            {
                foreach (byte[] part in _listPart)
                {
                    stream.Write(part, 0, part.Length);
                }
                // The closing delimiter is the boundary with "--" added after it. It must come
                // after all parts, and it is written even when there are no parts.
                byte[] end = Encoding.UTF8.GetBytes("--" + Boundary + "--\r\n");
                stream.Write(end, 0, end.Length);
                return stream.ToArray();
            }
        }

        private void AddPart(string header, byte[] value)
        {
            AddPart(header, value, 0, value.Length);
        }

        private void AddPart(string header, byte[] value, int offset, int count)
        {
            // The header already ends in a blank line, so the payload follows directly.
            byte[] head = Encoding.UTF8.GetBytes("--" + Boundary + "\r\n" + header);
            // The part size is the head plus the payload plus 2 bytes for the CRLF: a 60-byte head
            // with a 5-byte value gives 67 bytes.
            byte[] part = new byte[head.Length + count + 2];
            Buffer.BlockCopy(head, 0, part, 0, head.Length);
            // Throws ArgumentException when offset plus count runs past the end of value, and
            // nothing is added in that case.
            Buffer.BlockCopy(value, offset, part, head.Length, count);
            // The CRLF ends the payload, so the next boundary line starts on a line of its own.
            part[part.Length - 2] = (byte)'\r';
            part[part.Length - 1] = (byte)'\n';
            _listPart.Add(part);
        }
    }
}
