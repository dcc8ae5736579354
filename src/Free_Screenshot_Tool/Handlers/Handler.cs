using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace Free_Screenshot_Tool.Handlers
{
    // dropbox.cs imports this namespace. The handlers themselves are in Free_Screenshot_Tool, so that
    // googledrive.cs and webrequest.cs, which import nothing for them, see them too.
}

namespace Free_Screenshot_Tool
{
    /// <summary>
    /// Sends a file to a web address as a form and reads the reply.
    /// </summary>
    public static class Handler
    {
        /// <summary>
        /// Posts a multipart/form-data request: each value as a field, then the stream as a file under the
        /// form name. The stream is read to its end and closed.
        /// </summary>
        public static WebResponse SendFile(string url, string formName, Stream stream, NameValueCollection values)
        {
            string boundary = "----" + DateTime.Now.Ticks.ToString("x");
            string fileName = stream is FileStream ? Path.GetFileName(((FileStream)stream).Name) : formName;
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            using (stream)
            using (Stream body = request.GetRequestStream())
            {
                var head = new StringBuilder();
                for (int i = 0; i < values.Count; i++)
                {
                    foreach (string value in values.GetValues(i))
                    {
                        head.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + values.GetKey(i) + "\"\r\n\r\n" + value + "\r\n");
                    }
                }
                head.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + formName + "\"; filename=\"" + fileName + "\"\r\n");
                head.Append("Content-Type: " + MimeHandler.GetMimeType(fileName) + "\r\n\r\n");
                Write(body, head.ToString());
                stream.CopyTo(body);
                Write(body, "\r\n--" + boundary + "--\r\n");
            }
            return request.GetResponse();
        }

        /// <summary>
        /// Reads the whole reply body as text and closes the response.
        /// </summary>
        public static string GetReply(WebResponse response)
        {
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        private static void Write(Stream body, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            body.Write(bytes, 0, bytes.Length);
        }
    }
}
