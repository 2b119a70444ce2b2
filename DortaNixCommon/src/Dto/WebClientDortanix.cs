/*
 * A WebClient subclass that sets the timeout of each request it creates from a number of seconds,
 * which is 15 unless the constructor supplies another value.
 */
using System.Net;

namespace DortaNix.Common.Dto
{
    public class WebClientDortanix : WebClient
    {
        int TimeoutSecs = 15; // default if not defined

        public WebClientDortanix() { }

        public WebClientDortanix(int timeoutSecs)
        {
            this.TimeoutSecs = timeoutSecs;
        }

        protected override WebRequest GetWebRequest(System.Uri uri)
        {
            WebRequest w = base.GetWebRequest(uri);
            // WebRequest.Timeout is measured in milliseconds, so the default of 15 becomes 15000.
            w.Timeout = TimeoutSecs * 1000; // is in ms
            return w;
        }
    }
}
