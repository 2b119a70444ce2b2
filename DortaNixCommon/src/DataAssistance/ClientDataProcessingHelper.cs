/*
 * Queues and reports background data-processing requests per client and type.
 * AddNewClientDataProcessRequest cancels every pending request of the same client and type, then
 * saves a new pending one carrying the serialized dto. GetCurrentClientDataProcessStatus turns the
 * newest relevant request into a readable status line, or an empty string.
 */
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class ClientDataProcessingHelper
    {
        /// <summary>
        /// Supersedes earlier requests. Each pending row for this client and type is set to
        /// Cancelled in a single collection save before the new Pending row is inserted, so older
        /// pending requests stop counting as current.
        /// </summary>
        public static void AddNewClientDataProcessRequest(long idClient, long idUser, ClientDataProcessingType processType, ClientDataProcessDto dto)
        {
            ClientDataProcessingQuery query = new ClientDataProcessingQuery();
            query.Where(
                    query.IdClient.Equal(idClient),
                    query.ClientDataProcessingStatus.Equal(ClientDataProcessingStatus.Pending.ToInt()),
                    query.ClientDataProcessingType.Equal(processType.ToInt())
                );
            ClientDataProcessingCollection col = new ClientDataProcessingCollection();
            col.Load(query);
            if (col.Count > 0)
            {
                foreach (ClientDataProcessing current in col)
                {
                    current.ClientDataProcessingStatus = ClientDataProcessingStatus.Cancelled.ToInt();
                }
                col.Save();
            }

            ClientDataProcessing processing = new ClientDataProcessing();
            processing.IdClient = idClient;
            processing.ClientDataProcessingStatus = ClientDataProcessingStatus.Pending.ToInt();
            processing.ClientDataProcessingCreatedDate = System.DateTime.UtcNow;
            processing.ClientDataProcessingIdUser = idUser;
            processing.ClientDataProcessingType = processType.ToInt();
            processing.ClientDataProcessingDto = dto.Serialize();
            processing.Save();
        }

        /// <summary>
        /// Reports on the newest non-cancelled request of this type that is either unfinished or
        /// completed within the last 30 minutes. "Newest" means the highest id. A request that
        /// finished 40 minutes ago is excluded, so the result is "". The result is also "" when the
        /// newest row's status has no case below.
        /// </summary>
        public static string GetCurrentClientDataProcessStatus(long idClient, ClientDataProcessingType type)
        {
            string status = string.Empty;

            ClientDataProcessingQuery query = new ClientDataProcessingQuery();
            query.Where(
                    query.IdClient.Equal(idClient),
                    query.ClientDataProcessingStatus.NotEqual(ClientDataProcessingStatus.Cancelled),
                    query.ClientDataProcessingType.Equal(type.ToInt()),
                    query.Or(
                        query.ClientDataProcessCompletedDate.IsNull(),
                         query.ClientDataProcessCompletedDate.GreaterThan(System.DateTime.UtcNow.AddMinutes(-30))
                    )
                );
            query.OrderBy(query.IdClientDataProcessing.Descending);
            ClientDataProcessingCollection col = new ClientDataProcessingCollection();
            col.Load(query);
            string title = string.Empty;
            // Only two types have a title. Any other type yields text such as "Reset of  -
            // Currently Running", with an empty title.
            switch (type)
            {
                case ClientDataProcessingType.ConsignmentHeadports:
                    title = "Consignment Headports";
                    break;
                case ClientDataProcessingType.ConsignmentExpectedDates:
                    title = "Consignment Expected Dates";
                    break;
                default:
                    break;
            }
            if (col.Count > 0)
            {
                switch (col[0].ClientDataProcessingStatus.ToEnum<ClientDataProcessingStatus>())
                {
                    case ClientDataProcessingStatus.Pending:
                        status = string.Format("Reset of {0} - Waiting to Execute", title);
                        break;
                    case ClientDataProcessingStatus.Running:
                        status = string.Format("Reset of {0} - Currently Running", title);
                        break;
                    case ClientDataProcessingStatus.Completed:
                        // Placeholder {2} is the title, {0} is the completion timestamp and {1} is
                        // the stored result. A missing completion date is shown as the current UTC
                        // time.
                        status = string.Format("Reset of {2} - Completed: {0} {1}"
                            , col[0].ClientDataProcessCompletedDate.GetValueOrDefault(System.DateTime.UtcNow).GenerateTimeStamp()
                            , col[0].ClientDataProcessingResult
                            , title);
                        break;
                    case ClientDataProcessingStatus.Failed:
                        status = string.Format("Reset of {2} - Failed: {0} {1}"
                            , col[0].ClientDataProcessCompletedDate.GetValueOrDefault(System.DateTime.UtcNow).GenerateTimeStamp()
                            , col[0].ClientDataProcessingResult
                            , title);
                        break;
                    default:
                        break;
                }
            }
            return status;
        }
    }
}
