/*
 * Collects per-request facts from an ASP.NET HttpContextBase at construction: the path split into
 * a page part and a sub-path, the client IP, a page id and page info from PageHelper, and a
 * hide-menu flag from the query string. Defaults are set first, so a null context or an exception
 * during the lookups leaves later members at those defaults. RequestPage and IsApiPage are derived
 * from the path.
 */
using System;
using System.Web;
using DortaNix.Common.DataAssistance;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class RequestWideInfoDto
    {
        public RequestWideInfoDto(HttpContextBase currentContext)
        {
            HideMenu = false;
            PageCommentOverride = string.Empty;
            PlayProductTour = string.Empty;
            
            CurrentContext = currentContext;
            if (currentContext != null)
            {  
                Request = currentContext.Request;
            }
             
            ActionRequiresAuthorization = false;
            IdPage = 0;
            RequestPath = string.Empty;
            IpAddress = string.Empty;
            RequestBeginTime = DateTime.UtcNow;

            ErrorText = string.Empty; 

            // One try covers every step below, so an exception skips all later ones; a failure
            // while reading the IP leaves IdPage at 0, PageInfo null and HideMenu false.
            if (Request != null)
            {
                try
                {
                    // Assigning RequestPath runs its setter, which fills RequestPage; GetIdPage
                    // below reads RequestPage, so this assignment must come first.
                    RequestPath = this.Request.Path;

                    // The IP comes from the X-Real-IP header, else from X-Forwarded-For taken
                    // whole (it may hold several comma-separated addresses), else from the
                    // connection's UserHostAddress; if none is present, IpAddress stays empty.
                    if (Request.ServerVariables["HTTP_X_Real_IP"] != null)
                    {
                        IpAddress = Request.ServerVariables["HTTP_X_Real_IP"].ToString();
                    }
                    else if (Request.ServerVariables["HTTP_X_FORWARDED_FOR"] != null)
                    {
                        IpAddress = Request.ServerVariables["HTTP_X_FORWARDED_FOR"].ToString();
                    }
                    else if (Request.UserHostAddress.Length != 0)
                    {
                        IpAddress = Request.UserHostAddress;
                    }

                    IdPage = PageHelper.GetIdPage(RequestPage, Request.RequestType);
                    PageInfo = PageHelper.GetPageInfo(IdPage);

                    // Only the presence of a hidemenu key, in any letter case, matters; its value
                    // is ignored, so hidemenu=false still hides the menu.
                    foreach (string key in Request.QueryString.AllKeys)
                    {
                        if (key != null)
                        {
                            if (key.ToLower() == "hidemenu")
                            {
                                HideMenu = true;
                            }
                        }
                    }

                  

                }
                catch
                {
                    //don't let error effect success of rest of request
                }
            }
        }

        public bool PageContainsProductTour { get; set; }

        /// <summary>
        /// Gives the browser major version when its type contains IE or EXPLORER in any case, and
        /// -1 otherwise, including when there is no request or reading it throws; a type of "IE8"
        /// with major version 8 gives 8.
        /// </summary>
        public int InternetExplorerVersion()
        {
            try
            {
                int intInternetExplorerVersion = -1;
                if (Request != null)
                {
                    if (Request.Browser.Type.ToUpper().Contains("IE") || Request.Browser.Type.ToUpper().Contains("EXPLORER"))
                    {
                        intInternetExplorerVersion = Request.Browser.MajorVersion;
                    }

                }

                return intInternetExplorerVersion;

            }
            catch
            {
                //don't let error effect success of rest of request
            }

            return -1;
        }
        public HttpContextBase CurrentContext { get; set; }
        public HttpRequestBase Request { get; set; }
        
        public bool ActionRequiresAuthorization { get; set; }
        
        public PageInfoDto PageInfo { get; set; }
        public long IdPage { get; set; }

        public bool HideMenu { get; set; }
        public string PageCommentOverride { get; set; }
        public string PlayProductTour { get; set; }

        private string requestPath = "";
        public string RequestSubPath = "";
        public string RequestPath
        {
            get { return requestPath; }
            set
            {
                RequestSubPath = string.Empty;
                requestPage = string.Empty;
                this.requestPath = value;
                // Tokens 0 to 3 join with '/' into requestPage and the rest into RequestSubPath;
                // both are cleared first, so a reassignment replaces them. If Tokenize yields a,
                // b, c, d, e, the parts become "a/b/c/d" and "e", with no leading slash added
                // back.
                var parts = value.Tokenize('/');
                int x = 0;
                foreach (string part in parts)
                {
                    if (x <= 3)
                    {
                        requestPage += (requestPage == string.Empty ? "" : "/") + part;
                    }
                    else
                    {
                        RequestSubPath += (RequestSubPath == string.Empty ? "" : "/") + part;
                    }
                    x++;
                }
            }
        }

        public string IpAddress { get; set; }

        private string requestPage = "";
        public string RequestPage
        {
            get { return requestPage; }
        }

        public DateTime RequestBeginTime { get; set; }     

        public bool IsApiPage
        {
            get
            {
                // Because requestPage has no leading slash, "/api/" matches only when api sits
                // between tokens: "site/API/orders" gives true, while "api/orders" and "a/b/c/api"
                // give false.
                return this.RequestPage.ToLower().Contains("/api/");

            }
        }

        public string ErrorText { get; set; }
        
    }
}
