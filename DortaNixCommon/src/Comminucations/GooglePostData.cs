using System;
using System.Collections.Generic;
using System.Text;

namespace DortaNix.Common.Comminucations
{
    /// <summary>
    /// The parameters of a multipart/form-data post, written out by GetPostData between lines of
    /// Boundary.
    /// </summary>
    public class GooglePostData
    {
        public GooglePostData()
        {
            Params = new List<GooglePostDataParam>();
            Boundary = "----------" + Guid.NewGuid().ToString("N");
        }

        public List<GooglePostDataParam> Params { get; set; }

        /// <summary>
        /// The boundary to name in the request's content type.
        /// </summary>
        public string Boundary { get; set; }

        public string GetPostData()
        {
            var sb = new StringBuilder();
            foreach (var p in Params)
            {
                sb.Append("--").Append(Boundary).Append("\r\n");
                if (p.Type == GooglePostDataParamType.File)
                {
                    sb.AppendFormat("Content-Disposition: form-data; name=\"{0}\"; filename=\"{0}\"\r\n", p.Name);
                    sb.Append("Content-Type: application/octet-stream\r\n\r\n");
                }
                else
                {
                    sb.AppendFormat("Content-Disposition: form-data; name=\"{0}\"\r\n\r\n", p.Name);
                }
                sb.Append(p.Value).Append("\r\n");
            }
            sb.Append("--").Append(Boundary).Append("--\r\n");
            return sb.ToString();
        }
    }

    public class GooglePostDataParam
    {
        public GooglePostDataParam()
        {
            Name = string.Empty;
            Value = string.Empty;
            Type = GooglePostDataParamType.Field;
        }

        public string Name { get; set; }

        public string Value { get; set; }

        public GooglePostDataParamType Type { get; set; }
    }

    /// <summary>
    /// The service's answer to a submitted job; the names are the JSON field names.
    /// </summary>
    public class GoogleCloudPrintJob
    {
        public bool success { get; set; }

        public string message { get; set; }
    }
}
