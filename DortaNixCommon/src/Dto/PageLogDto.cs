/*
 * Records one page request for logging: page, user and client ids, page and request sizes, load
 * time, sub path, a saved comment and the request IP. Numbers start at zero and strings at empty,
 * so any value left unset is logged as zero or empty.
 */
namespace DortaNix.Common.Dto
{
    public class PageLogDto
    {
        #region Constructor(s)
        public PageLogDto()
        {
            IdPage = 0;
            PageSize = 0;
            IdUser = 0;
            IdClient = 0;
            PageLoadTime = 0;
            PageRequestSize = 0;
            PageSubPath = string.Empty;
            PageHistorySavedComment = string.Empty;
            RequestIP = string.Empty;
        }
        #endregion
        #region Properties
        public long IdPage { get; set; }
        public long PageSize { get; set; }
        public long IdUser { get; set; }
        public long IdClient { get; set; }
        public long PageLoadTime { get; set; }
        public long PageRequestSize { get; set; }
        public string PageSubPath { get; set; }
        public string PageHistorySavedComment { get; set; }
        public string RequestIP { get; set; }
        #endregion
    }
}
