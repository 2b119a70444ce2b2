using Newtonsoft.Json;
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class WebserviceServerSettingsDto
    {
        public WebserviceServerSettingsDto()
        {
            Url = string.Empty;

            FileUploadBodySuccessValue = string.Empty;
            FileUploadUrl = string.Empty;

            BodySuccessValue = string.Empty;
            FileUploadBodySuccessValue = string.Empty;

            HttpMethodInt = WebserviceExportMethodTypes.Post.ToInt();
            FileUploadHttpMethodInt = WebserviceExportMethodTypes.Post.ToInt();

            DownloadFileFullPath = string.Empty;

            HeaderFieldValues = string.Empty;

            OverrideContentType = string.Empty;

            WebRequestBody = true;
            WebRequestQueryString = false;

            TimeoutSecs = 0;

            TokenAuthtication = string.Empty;
            TokenUser = string.Empty;
            TokenPassword = string.Empty;
        }

        private string url = string.Empty;

        public int TimeoutSecs { get; set; }
        public string OverrideContentType { get; set; }

        public string Url
        {
            get
            {
                if (url != string.Empty && !url.ToLower().StartsWith("http") && !url.ToLower().StartsWith("@"))
                    url = "http://" + url;

                return url;
            }
            set { url = value; }
        }

        private string fileUploadUrl = string.Empty;
        public string FileUploadUrl
        {
            get
            {
                // Applies the same prefix rule as Url, but a null value is returned unchanged.
                if (fileUploadUrl != null && fileUploadUrl != string.Empty && !fileUploadUrl.ToLower().StartsWith("http") && !fileUploadUrl.ToLower().StartsWith("@"))
                    fileUploadUrl = "http://" + fileUploadUrl;

                return fileUploadUrl;
            }
            set { fileUploadUrl = value; }
        }

        [JsonIgnore]
        public string DownloadFileFullPath { get; set; }

        /// <summary>
        /// The int form of HttpMethod; the enum wrappers carry JsonIgnore, so this int is what
        /// round-trips through JSON.
        /// </summary>
        public int HttpMethodInt { get; set; }

        [JsonIgnore]
        public WebserviceExportMethodTypes HttpMethod
        {
            get { return HttpMethodInt.ToEnum<WebserviceExportMethodTypes>(); }
            set { HttpMethodInt = ((int)value); }
        }

        public int FileUploadHttpMethodInt { get; set; }

        [JsonIgnore]
        public WebserviceExportMethodTypes FileUploadHttpMethod
        {
            get { return FileUploadHttpMethodInt.ToEnum<WebserviceExportMethodTypes>(); }
            set { FileUploadHttpMethodInt = ((int)value); }
        }

        public string HeaderFieldValues { get; set; }

        public string BodySuccessValue { get; set; }

        public string TokenAuthtication { get; set; }

        public string TokenUser { get; set; }

        public string TokenPassword { get; set; }

        public string FileUploadBodySuccessValue { get; set; }

        /// <summary>
        /// Values used if JSON is the content type.
        /// If false then standard request used with ?{0}={1} in url
        /// </summary>
        public bool WebRequestBody { get; set; }

        public bool WebRequestQueryString { get; set; }

        public Dictionary<string, string> GetHeaderFields()
        {
            var retval = new Dictionary<string, string>();

            // A null or empty setting yields an empty dictionary rather than null.
            if (HeaderFieldValues == null || HeaderFieldValues == string.Empty)
                return retval;

            // Entries are split on both comma and semicolon, so "A=1;B=2,C=3" gives three entries;
            // a literal comma or semicolon inside a value must use the escaped form decoded below.
            string[] arr = HeaderFieldValues.Split(new char[] { ',', ';' });

            foreach (string item in arr)
            {
                // An entry with no '=' is skipped silently.
                if (item.Contains("="))
                {
                    int pos = item.IndexOf("=");
                    // The split happens at the first '=', so any later '=' stays in the value; an
                    // entry with nothing after the '=', such as "X=", is dropped.
                    if (item.Length > pos + 1)
                    {
                        string left = item.Substring(0, pos);
                        // Decodes the escapes in the value: ||| becomes a double quote, |--||--| a
                        // comma, [--||--] an equals sign and +--||--+ a semicolon. The name is
                        // neither decoded nor trimmed, so "A=1; B=2" produces the key " B" with a
                        // leading space.
                        string right = item.Substring(pos + 1).Replace("|||", "\"").Replace("|--||--|", ",").Replace("[--||--]", "=").Replace("+--||--+", ";");

                        // A value starting with "basic " in any case that is longer than six
                        // characters and contains a colon, such as "Basic a:b", has the text after
                        // the first six characters trimmed and passed to ConvertBase64, and the
                        // prefix rewritten as "Basic ".
                        if (right.ToLower().StartsWith("basic ") && right.Length > 6 && right.Contains(":"))
                            right = "Basic " + right.Substring(6).Trim().ConvertBase64();

                        // Dictionary.Add throws ArgumentException on a repeated name, so the same
                        // header listed twice makes the whole call fail.
                        retval.Add(left, right);
                    }
                }
            }

            return retval;
        }
    }
}
