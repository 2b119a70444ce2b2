/*
 * Records one page visit as a PageHistory row, built from the PageLogDto given at construction,
 * and Start writes it into the client's assigned database group.
 */
using System;

using BusinessObjects;

using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance {

	public class PageLog {

		private PageLogDto dto { get; set; }
		
		public PageLog(PageLogDto dto) {
			this.dto = dto;
		}

		public void Start() {
			// Any exception, including one from a null dto, is discarded without logging, so Start
			// never throws.
			try {
				// Visits without a positive page id and user id are not recorded.
				if (dto.IdPage <= 0 || dto.IdUser <= 0) {
					return;
				}

				PageHistory ph = new PageHistory();
				ph.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(dto.IdClient).ToInt());

				ph.IdPage = dto.IdPage;
				ph.IdUser = dto.IdUser;
				ph.PageHistoryLoadTimeTicks = dto.PageLoadTime;
				ph.PageHistoryTime = DateTime.UtcNow;
				ph.PageHistorySize = dto.PageSize;
				// IdClient is stored only when positive, although the database group lookup above
				// uses it either way.
				if (dto.IdClient > 0) {
					ph.IdClient = dto.IdClient;
				}
				ph.PageHistoryRequestSize = dto.PageRequestSize;
				ph.PageHistorySubPath = dto.PageSubPath;
				ph.PageHistoryUserComment = dto.PageHistorySavedComment;
				ph.PageRequestFromIP = dto.RequestIP;
				ph.Save();
			} catch (Exception) {

			}
		}

	}
}
