/*
 * Holds a page's id, title, description, help link and help modules, and serves help from that
 * list. GetHelpModule returns the module bound to a class name, and saves a new record when none
 * is found. GetOrderedContentList returns the modules that have no class name, sorted by index. A
 * page id of zero or less means there is no page, and GetHelpModule then returns null without
 * searching or saving anything.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    [Serializable()]
    public class PageInfoDto
    {
        #region Constructor(s)
        public PageInfoDto()
        {
            IdPage = 0;
            PageTitle = string.Empty;
            PageDescription = string.Empty;
            HelpLink = string.Empty;
            HelpContent = new List<PageInfoHelpModuleDto>();
        }
        #endregion
        #region Properties
        public long IdPage { get; set; }
        public string PageTitle { get; set; }
        public string PageDescription { get; set; }
        public string HelpLink { get; set; }
        public List<PageInfoHelpModuleDto> HelpContent { get; set; }
        #endregion

        #region Public Method(s)
        public PageInfoHelpModuleDto GetHelpModule(string className)
        {
            // Without a positive page id there is no page to attach a new record to, so null is
            // returned before any search or save.
            if (IdPage <= 0)
            {
                return null;
            }
            foreach (PageInfoHelpModuleDto module in HelpContent)
            {
                // This is an exact, case-sensitive string match; if class names repeat, the first
                // module in the list wins.
                if (module.Classname == className)
                {
                    return module;
                }
            }
            // No module matched, so a new active pop-over help record with empty content and index
            // 0 is saved for this page and class name.
            try
            {
                BusinessObjects.HelpModule moduleToAdd = new BusinessObjects.HelpModule();
                moduleToAdd.IdPage = IdPage;
                moduleToAdd.HelpModuleType = DortaNix.Common.Enumerator.HelpModuleType.HelpPopOver.ToInt();
                moduleToAdd.HelpModuleClass = className;
                moduleToAdd.HelpModuleContent = string.Empty;
                moduleToAdd.HelpModuleIndex = 0;
                moduleToAdd.HelpModuleUniqueSharedId = Guid.NewGuid().ToString();
                moduleToAdd.HelpModuleStatus = DortaNix.Common.Enumerator.HelpModuleStatus.Active.ToInt();
                moduleToAdd.Save();
                // Runs only after Save succeeds; it removes the GetPageInfo cache entry keyed by
                // this page id as a string.
                CacheGlobal.Instance.RemoveCachedItem(DortaNix.Common.Enumerator.CacheKeys.GetPageInfo, IdPage.ToString());
                // The DTO is built from the saved record, with the id read after Save; it is
                // returned but not added to HelpContent.
                return new PageInfoHelpModuleDto()
                {
                    Classname = moduleToAdd.HelpModuleClass,
                    HelpContent = moduleToAdd.HelpModuleContent,
                    IdHelpModule = moduleToAdd.IdHelpModule,
                    Index = moduleToAdd.HelpModuleIndex.GetValueOrDefault(0)
                };
            }
            catch (Exception ex)
            {
                // A failed save or cache removal is logged, and the method then returns null, the
                // same result as a missing page.
                ex.Log();
            }
            return null;
        }
        /// <summary>
        /// Get list helps
        /// </summary>
        /// <returns>List of help DTO</returns>
        public List<PageInfoHelpModuleDto> GetOrderedContentList()
        {
            List<PageInfoHelpModuleDto> toReturn = new List<PageInfoHelpModuleDto>();
            foreach (PageInfoHelpModuleDto contentDto in HelpContent)
            {
                // Only modules with an empty class name count as general page content; a null
                // class name does not equal string.Empty and is left out.
                if (contentDto.Classname == string.Empty)
                {
                    toReturn.Add(contentDto);
                }
            }
            // Sorts ascending by Index, so indexes 3, 1, 2 come back as 1, 2, 3. List.Sort is not
            // stable, so modules with equal indexes may come back in any order.
            toReturn.Sort((x, y) => x.Index.CompareTo(y.Index));
            return toReturn;
        }
        #endregion
    }
    [Serializable]
    public class PageInfoHelpModuleDto
    {
        #region Constructor(s)
        public PageInfoHelpModuleDto()
        {
            HelpContent = string.Empty;
            IdHelpModule = 0;
            Index = 0;
            Classname = string.Empty;
        }
        #endregion
        #region Properties
        public string HelpContent { get; set; }
        public long IdHelpModule { get; set; }
        public int Index { get; set; }
        public string Classname { get; set; }
        #endregion
    }
}
