/*
 * Describes one outgoing web-service call: the server settings, the body, an upload path, the file
 * location and export rule ids, a call counter and the names of response headers to collect.
 * ContentType reads through to the server settings, so an override set there takes precedence over
 * the value stored here.
 */
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class WebserviceDto
    {
        public WebserviceDto()
        {
            ServerSettings = new WebserviceServerSettingsDto();
            Body = string.Empty;
            IdFileLocation = 0;
            IdExportRule = 0;
            UploadFullPath = string.Empty;
            CallCount = 0;

            ResponseHeaderValueRequired = new List<string>();
        }

        public int CallCount { get; set; }

        public List<string> ResponseHeaderValueRequired { get; set; }

        private WebserviceServerSettingsDto serverSettings;
        public WebserviceServerSettingsDto ServerSettings
        {
            get { return serverSettings; }
            set { serverSettings = value; }
        }

        public string Body { get; set; }

        private string contentType = "application/json";
        public string ContentType
        {
            get
            {
                // A null or empty override falls back to the stored value, which is
                // application/json unless a caller set it; for example, an override of "text/xml"
                // returns text/xml whatever was assigned to this property.
                if (serverSettings != null && serverSettings.OverrideContentType != null && serverSettings.OverrideContentType != string.Empty)
                    return ServerSettings.OverrideContentType;

                return contentType;
            }
            set { contentType = value; }
        }

        public long IdFileLocation { get; set; }

        public string UploadFullPath { get; set; }

        public long IdExportRule { get; set; }
    }
}
