/*
 * Holds the home page HTML and titles for three audiences, customer, internal and agent, each
 * defaulting to an empty string.
 */
namespace DortaNix.Common.Dto
{
    using System;

    /// <summary>
    /// Marks the type for runtime serialization, which also needs every field's type to be
    /// serializable; all six are strings.
    /// </summary>
    [Serializable]
    public class HomeContentHtmlDto
    {
        public HomeContentHtmlDto()
        {
            this.HomePageCustomerContentHtml = string.Empty;
            this.HomePageInternalContentHtml = string.Empty;
            this.HomePageCustomerContentTitle = string.Empty;
            this.HomePageInternalContentTitle = string.Empty;
            this.HomePageAgentContentTitle = string.Empty;
            this.HomePageAgentContentHtml = string.Empty;
        }

        public string HomePageCustomerContentHtml { get; set; }

        public string HomePageInternalContentHtml { get; set; }

        public string HomePageCustomerContentTitle { get; set; }

        public string HomePageInternalContentTitle { get; set; }

        public string HomePageAgentContentTitle { get; set; }

        public string HomePageAgentContentHtml { get; set; }
    }
}
