/*
 * Resolves and describes web pages with cache-first lookups over the page tables. GetIdPage maps a
 * request path and method to a page id, skips static asset prefixes, and creates a page row under
 * a global lock the first time a path is seen. The other methods report whether a user is visiting
 * a page for the first time, whether its product tour has an enabled step, and its title,
 * description and active help modules. Lookups read CacheGlobal first and store results under
 * per-method keys, and exceptions are logged and answered with a fallback value.
 */
using System;

using BusinessObjects;

using EntitySpaces.DynamicQuery;

using DortaNix.Common.Enumerator;
using DortaNix.Common.Dto;

namespace DortaNix.Common.DataAssistance {

	public class PageHelper {
		
		/// <summary>
		/// Returns true only when no history row exists for the page and user. Only the false
		/// answer is cached, so a true answer queries again on each call until a visit is recorded.
		/// An exception returns false.
		/// </summary>
		public static bool PageFirstVisit(long idPage, long idUser) {
			try {
				string cacheKey = string.Format("{0}_{1}", idPage, idUser);

				object temp = CacheGlobal.Instance.GetCachedItem(CacheKeys.PageFirstVisit, cacheKey);
				if (temp != null && temp is bool) {
					return (bool) temp;
				}

				PageHistoryQuery qPageHistory = new PageHistoryQuery();
				qPageHistory.Where(qPageHistory.IdPage == (idPage), qPageHistory.IdUser == (idUser));
				if (qPageHistory.GetRecordCount() >= 1) {
					CacheGlobal.Instance.AddToCache(CacheKeys.PageFirstVisit, false, 5000, cacheKey);
					return false;
				}

				return true;
			} catch (Exception ex) {
				ex.Log();
			}

			return false;
		}

		/// <summary>
		/// Returns true when the stored tour deserializes to an enabled tour with at least one
		/// enabled step; an enabled tour whose steps are all disabled gives false. A missing page
		/// returns false without caching; other results are cached with lifetime 120.
		/// </summary>
		public static bool PageContainsProductTour(long idPage) {
			try {
				string cacheKey = idPage.ToString();

				object temp = CacheGlobal.Instance.GetCachedItem(CacheKeys.PageContainsProductTour, cacheKey);
				if (temp != null && temp is bool) {
					return (bool) temp;
				}

				Page page = new Page();
				if (!page.LoadByPrimaryKey(idPage)) {
					return false;
				}

				ProductTourDto productTour = page.PageProductTour.Deserialize<ProductTourDto>();
				bool result = false;
				if (productTour != null && productTour.Enabled) {
					foreach (var item in productTour.stepsStorage) {
						if (item.Enabled) {
							result = true;
							break;
						}
					}
				}

				CacheGlobal.Instance.AddToCache(CacheKeys.PageContainsProductTour, result, 120, cacheKey);
				return result;
			} catch (Exception ex) {
				ex.Log();
			}

			return false;
		}

		/// <summary>
		/// Non-positive ids, missing pages and errors all yield an empty PageInfoDto that is not
		/// cached; a found page is cached with lifetime 500.
		/// </summary>
		public static PageInfoDto GetPageInfo(long idPage) {

			if (idPage <= 0) {
				return new PageInfoDto();
			}

			string cacheKey = idPage.ToString();

			object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetPageInfo, cacheKey);
			if (cachedItem != null && cachedItem is PageInfoDto) {
				return (PageInfoDto) cachedItem;
			}

			try {
				Page page = new Page();
				if (page.LoadByPrimaryKey(idPage)) {
					PageInfoDto result = new PageInfoDto();

					result.IdPage = page.IdPage;
					result.PageTitle = page.PageTitle;
					result.PageDescription = page.PageDescription;
					result.HelpLink = page.PageHelpLinkUrl;

					HelpModuleQuery query = new HelpModuleQuery();
					query.Where(query.IdPage == idPage, query.HelpModuleStatus == Enumerator.HelpModuleStatus.Active.ToInt());

					HelpModuleCollection helpModules = new HelpModuleCollection();
					helpModules.Load(query);
					foreach (var helpModule in helpModules) {
						PageInfoHelpModuleDto moduleDto = new PageInfoHelpModuleDto();
						moduleDto.IdHelpModule = helpModule.IdHelpModule;
						moduleDto.HelpContent = helpModule.HelpModuleContent;
						// A null HelpModuleIndex becomes 0.
						moduleDto.Index = helpModule.HelpModuleIndex.GetValueOrDefault();
						moduleDto.Classname = helpModule.HelpModuleClass;
						result.HelpContent.Add(moduleDto);
					}

					CacheGlobal.Instance.AddToCache(CacheKeys.GetPageInfo, result, 500, cacheKey);
					return result;
				}
			} catch (Exception ex) {
				ex.Log();
			}

			return new PageInfoDto();
		}

		/// <summary>
		/// Paths under content/, resource/, bundles/ or __browserlink/ map to 0 and are never
		/// recorded, except resource/exportconsignment, which is looked up like any page. The
		/// prefix test ignores case, but the cache key, query and stored path use path exactly as
		/// given.
		/// </summary>
		public static long GetIdPage(string path, string requestMethod) {
			// Every lookup and every created page uses PageIsAjax false.
			const bool isAjax = false;
			string currentPath = path.ToLower();
			
			switch (currentPath) {
				case "resource/exportconsignment":
					break;
				default:

					if (currentPath.StartsWith("content/") || currentPath.StartsWith("resource/") || currentPath.StartsWith("bundles/") || currentPath.StartsWith("__browserlink/")) {
						return 0;
					}
					break;
			}

			string cacheKey = string.Format("{0}_{1}", path, requestMethod);

			object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdPage, cacheKey);
			if (cachedItem != null && cachedItem is long) {
				return (long) cachedItem;
			}

			try {
				Enumerator.WebserviceExportMethodTypes method = requestMethod.ToEnum(Enumerator.WebserviceExportMethodTypes.Get);

				var q = new PageQuery();
				// Keeps this read free of a NOLOCK hint.
				q.es.WithNoLock = false;
				q.Where(q.PagePath == path, q.PageIsAjax == isAjax, q.PageRequestMethod == (method.ToInt()));
				var pec = new PageCollection();
				pec.Load(q);
				// If several pages match, the first loaded row is used.
				if(pec.Count > 0) {
					CacheGlobal.Instance.AddToCache(CacheKeys.GetIdPage, pec[0].IdPage, 5000, cacheKey);
					return pec[0].IdPage;
				}

				try {
					GeneralHelper.ObtainGlobalLock(GlobalLocks.PageDataChecks);

					// The cache is read again after taking the lock, so when a concurrent request
					// has just created and cached the page, its id is reused instead of inserting
					// a second row.
					cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdPage, cacheKey);
					if (cachedItem != null && cachedItem is long) {
						return (long)cachedItem;
					}

					var pA = new Page();
					pA.PageCount = 0;
					pA.PageDescription = string.Empty;
					pA.PageTitle = string.Empty;
					pA.PageIsAjax = isAjax;
					pA.PagePath = path;

					// Each new page gets a fresh GUID as its shared id, a zero count, and an empty
					// title and description.
					pA.PageUniqueSharedId = Guid.NewGuid().ToString();
					pA.PageRequestMethod = method.ToInt();
					pA.Save();
					CacheGlobal.Instance.AddToCache(CacheKeys.GetIdPage, pA.IdPage, 5000, cacheKey);
					return pA.IdPage;
				} finally {
					// The lock is released even if the save throws; the exception then reaches the
					// outer catch and 0 is returned.
					GeneralHelper.ReleaseLock(GlobalLocks.PageDataChecks);
				}
			} catch (Exception ex) {
				ex.Log();
			}
			return 0;
		}
	}
}
