/*
 * Static helpers that read and update PBX accounts, endpoints and calls for a client through the
 * query and collection data classes, caching lookups in CacheGlobal for 60 or 3600 units. A call's
 * legs are PbxCallToEndpoint rows: TransferPbxCall turns Active legs into TransferFrom and adds a
 * TransferTo leg, UpdatePbxCallTransfer then settles them into Completed and Active, and
 * UpdatePbxCallHangup completes every leg that remains. Each endpoint's call status moves between
 * available and incall alongside its legs. GetAllLiveCalls and SyncUpEndpoints take the account's
 * auth id and token from GetAccountAuthToken to call the remote service at Consts.PlivoUrl.
 * SyncUpEndpoints writes the remote endpoint data into local rows, then removes the cached
 * checksum so that GetPbxEndpointListCrc recomputes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DataAccess;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;
using Newtonsoft.Json;
using DortaNix.Common.Dto.PlivoSip;
using DortaNix.Common.Comminucations;

namespace DortaNix.Common.DataAssistance
{
    public class PbxHelper
    {
        /// <summary>
        /// Returns a CRC32 string built from the client's registered endpoints, so a caller can
        /// compare two values to tell whether the list or any call status has changed. The value is
        /// cached per client for 60 units, and SyncUpEndpoints removes that entry.
        /// </summary>
        public static string GetPbxEndpointListCrc(long idClient)
        {
            // The cache key is the client id as text, for example 42 becomes "42", the same form
            // that idClient.ToString() produces when SyncUpEndpoints removes the entry.
            string cacheKey = string.Format("{0}", idClient);
            object result = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetPbxEndpointListCrc, cacheKey);
            if (result != null && result is string)
            {
                return (string)result;
            }

            PbxEndpointQuery query = new PbxEndpointQuery();
            // Only registered endpoints count, and ordering by id keeps the concatenation, and so
            // the checksum, the same for the same set of rows.
            query.Where(query.IdClient.Equal(idClient), query.PbxEndpointStatus.Equal((int)PbxEndpointStatus.registered));
            query.OrderBy(query.IdPbxEndpoint.Ascending);

            PbxEndpointCollection coll = new PbxEndpointCollection();
            coll.Load(query);
            string source = string.Empty;
            foreach (PbxEndpoint item in coll)
            {
                // Each endpoint adds its user id, user, alias and call status (0 when null) with
                // no separator, so a single endpoint going from available to incall changes the
                // checksum.
                source += string.Format("{0}{1}{2}{3}", item.IdUser.ToString(), item.PbxEndpointUser, item.PbxEndpointAlias, item.PbxEndpointCallStatus.GetValueOrDefault(0).ToString());
            }

            // With no registered endpoints, source stays empty, and its checksum is still computed
            // and cached.
            string crc = HelperMethods.CalcCrc32(source);
            CacheGlobal.Instance.AddToCache(CacheKeys.GetPbxEndpointListCrc, crc, 60, cacheKey);
            return crc;
        }


        /// <summary>
        /// Lists every endpoint of the client, whatever its registration status, as id, SIP URL and
        /// alias. The result is cached for 60 units, and an empty list is cached as well when the
        /// client has no rows.
        /// </summary>
        public static PbxPlivoEndpointDto GetAccountEndPoints(long idClient)
        {
            string cacheKey = string.Format("{0}", idClient);
            object result = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetAccountEndPoints, cacheKey);
            if (result != null && result is PbxPlivoEndpointDto)
            {
                return (PbxPlivoEndpointDto)result;
            }

            PbxEndpointQuery query = new PbxEndpointQuery();
            query.Where(query.IdClient.Equal(idClient));

            PbxEndpointCollection coll = new PbxEndpointCollection();
            coll.Load(query);

            PbxPlivoEndpointDto dto = new PbxPlivoEndpointDto();
            foreach (var item in coll)
            {
                PbxPlivoEndpoint2Dto dtoItem = new PbxPlivoEndpoint2Dto();
                dtoItem.EndpointId = item.PbxEndpointId;
                dtoItem.IdPbxEndpoint = item.IdPbxEndpoint;
                dtoItem.PbxUrlSip = item.PbxEndpointSipUrl;
                dtoItem.Alias = item.PbxEndpointAlias;

                dto.List.Add(dtoItem);
            }
            CacheGlobal.Instance.AddToCache(CacheKeys.GetAccountEndPoints, dto, 60, cacheKey);
            return dto;
        }
        /// <summary>
        /// Reads the first PbxAccount row of the client into a DTO holding its token, auth id,
        /// dial-out number and account id, cached for 3600 units. When no row exists it returns
        /// null and caches nothing, so every later call for that client queries the database again.
        /// </summary>
        public static PbxPlivoAccountDto GetAccountAuthToken(long idClient)
        {
            string cacheKey = string.Format("{0}", idClient);
            object result = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetAccountAuthToken, cacheKey);
            if (result != null && result is PbxPlivoAccountDto)
            {
                return (PbxPlivoAccountDto)result;
            }

            PbxAccountQuery query = new PbxAccountQuery();
            query.Where(query.IdClient.Equal(idClient));
            PbxAccountCollection coll = new PbxAccountCollection();
            coll.Load(query);
            if (coll.Count > 0)
            {
                PbxPlivoAccountDto item = new PbxPlivoAccountDto();
                item.Token = coll[0].PbxAuthToken;
                item.AuthId = coll[0].PbxAuthId;
                item.DialOutNumber = coll[0].PbxDialOutNumber;
                item.IdPbxAccount = coll[0].IdPbxAccount;

                CacheGlobal.Instance.AddToCache(CacheKeys.GetAccountAuthToken, item, 3600, cacheKey);
                return item;
            }

            return null;
        }
        /// <summary>
        /// Maps an auth id to its client id, looking only at accounts with Active status. It
        /// returns 0 when no row matches.
        /// </summary>
        public static long GetIdClientPbxAccountNumber(string authId)
        {
            string cacheKey = string.Format("{0}", authId);
            object result = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdClientPbxAccountNumber, cacheKey);
            if (result != null && result is long)
            {
                return (long)result;
            }

            PbxAccountQuery query = new PbxAccountQuery();
            query.Where(query.PbxAuthId.Equal(authId), query.PbxAccountStatus.Equal((int)PbxAccountStatus.Active));
            // Only IdClient is selected, so the other columns of coll[0] are not filled here.
            query.Select(query.IdClient);

            PbxAccountCollection coll = new PbxAccountCollection();
            coll.Load(query);
            if (coll.Count > 0)
            {
                // Only a positive client id is cached, so a row whose IdClient is null or 0
                // returns 0 and is queried again on every call.
                if (coll[0].IdClient.GetValueOrDefault(0) > 0)
                {
                    CacheGlobal.Instance.AddToCache(CacheKeys.GetIdClientPbxAccountNumber, coll[0].IdClient.GetValueOrDefault(0), 3600, cacheKey);
                }
                return coll[0].IdClient.GetValueOrDefault(0);
            }

            return 0;
        }
        /// <summary>
        /// Maps an auth id to the PbxAccount id of an active account, caching any id found for 3600
        /// units. It returns 0 when no active account matches.
        /// </summary>
        public static long GetIdPbxAccountPbxAccountNumber(string authId)
        {
            string cacheKey = string.Format("{0}", authId);
            object result = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdPbxAccountPbxAccountNumber, cacheKey);
            if (result != null && result is long)
            {
                return (long)result;
            }

            PbxAccountQuery query = new PbxAccountQuery();
            query.Where(query.PbxAuthId.Equal(authId), query.PbxAccountStatus.Equal((int)PbxAccountStatus.Active));
            query.Select(query.IdPbxAccount);

            PbxAccountCollection coll = new PbxAccountCollection();
            coll.Load(query);
            if (coll.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetIdPbxAccountPbxAccountNumber, coll[0].IdPbxAccount, 3600, cacheKey);
                return coll[0].IdPbxAccount;
            }

            return 0;
        }
        /// <summary>
        /// Maps a SIP URL to an endpoint id, whatever the endpoint's status, caching any id found
        /// for 3600 units. It returns 0 when no endpoint has that URL.
        /// </summary>
        public static long GetIdPbxEndpoint(string sipUrl)
        {
            string cacheKey = string.Format("{0}", sipUrl);
            object result = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdPbxEndpoint, cacheKey);
            if (result != null && result is long)
            {
                return (long)result;
            }

            PbxEndpointQuery query = new PbxEndpointQuery();
            query.Where(query.PbxEndpointSipUrl.Equal(sipUrl));
            query.Select(query.IdPbxEndpoint);

            PbxEndpointCollection coll = new PbxEndpointCollection();
            coll.Load(query);
            if (coll.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetIdPbxEndpoint, coll[0].IdPbxEndpoint, 3600, cacheKey);
                return coll[0].IdPbxEndpoint;
            }

            return 0;
        }
        /// <summary>
        /// Saves a new PbxCall row for an incoming request, converting the request's text status
        /// and direction into enum integers.
        /// </summary>
        public static void CreatePbxCall(PbxPlivoXmlRequestDto dto, long idPbxAccount)
        {
            PbxCall pc = new PbxCall();
            pc.IdPbxAccount = idPbxAccount;
            pc.PbxCallUuid = dto.CallUUID;
            pc.PbxCallerName = dto.CallerName;

            // Hyphens are removed before the enum parse, so a status such as "in-progress" is
            // parsed as "inprogress".
            pc.PbxCallStatus = dto.CallStatus.Replace("-", "").ToEnum<PbxCallStatus>().ToInt();
            pc.PbxCallDirection = dto.Direction.ToEnum<PbxCallDirection>().ToInt();

            pc.PbxCallFrom = dto.From;
            pc.PbxCallTo = dto.To;

            // SessionStart is parsed with no culture settings, and DateTime.UtcNow is passed as
            // the fallback value.
            pc.PbxCallSessionStart = HelperMethods.ConvertDateTimeString(dto.SessionStart, (TimeCultureDto)null, DateTime.UtcNow);

            // The call start is copied from the session start, so both fields hold the same time
            // when the row is created.
            pc.PbxCallStart = pc.PbxCallSessionStart.Value;

            pc.Save();
        }

        /// <summary>
        /// Confirms a pending transfer. If TransferFrom/TransferTo rows exist, the old leg is
        /// closed and its handset freed, and the new leg becomes Active with its handset in call. Otherwise the call goes directly to the target
        /// handset.
        /// </summary>
        public static void UpdatePbxCallTransfer(PbxCall call, long idPbxEndpointTo)
        {
            // Only legs of this call that TransferPbxCall has put into a transfer state are
            // selected.
            PbxCallToEndpointQuery q1 = new PbxCallToEndpointQuery();
            q1.Where(q1.IdPbxCall.Equal(call.IdPbxCall)
                 , q1.Or(q1.PbxCallToEndpointStatus.Equal((int)PbxCallToEndpointStatus.TransferTo),
                         q1.PbxCallToEndpointStatus.Equal((int)PbxCallToEndpointStatus.TransferFrom)));
            PbxCallToEndpointCollection coll = new PbxCallToEndpointCollection();
            coll.Load(q1);
            if (coll.Count > 0)
            {
                foreach (var item in coll)
                {
                    PbxEndpoint end = new PbxEndpoint();
                    // The leg is updated even when its endpoint does not load (for example when
                    // IdPbxEndpoint is null and 0 is used), but the endpoint is saved only when it
                    // loaded.
                    bool endLoaded = end.LoadByPrimaryKey(item.IdPbxEndpoint.GetValueOrDefault(0));
                    if (item.PbxCallToEndpointStatus == (int)PbxCallToEndpointStatus.TransferFrom)
                    {
                        item.PbxCallToEndpointStatus = (int)PbxCallToEndpointStatus.Completed;
                        end.PbxEndpointCallStatus = (int)PbxEndpointCallStatus.available;
                    }
                    else if (item.PbxCallToEndpointStatus == (int)PbxCallToEndpointStatus.TransferTo)
                    {
                        item.PbxCallToEndpointStatus = (int)PbxCallToEndpointStatus.Active;
                        end.PbxEndpointCallStatus = (int)PbxEndpointCallStatus.incall;
                    }

                    item.Save();
                    if (endLoaded) end.Save();
                }
            }
            else
            {
                // The direct route first completes every Active leg on the target endpoint, from
                // any call, so that the endpoint holds only the new leg once it is saved below.
                PbxCallToEndpointQuery q2 = new PbxCallToEndpointQuery();
                q2.Where(q2.IdPbxEndpoint.Equal(idPbxEndpointTo), q2.PbxCallToEndpointStatus.Equal((int)PbxCallToEndpointStatus.Active));
                PbxCallToEndpointCollection coll2 = new PbxCallToEndpointCollection();
                coll2.Load(q2);
                foreach (var item in coll2)
                {
                    item.PbxCallToEndpointStatus = (int)PbxCallToEndpointStatus.Completed;
                    item.Save();

                    // Each completed leg reloads the same target endpoint and sets it to
                    // available. The block below sets it back to incall, so its final state is
                    // incall.
                    PbxEndpoint end = new PbxEndpoint();
                    if (end.LoadByPrimaryKey(idPbxEndpointTo))
                    {
                        end.PbxEndpointCallStatus = (int)PbxEndpointCallStatus.available;
                        end.Save();
                    }
                }

                // The new leg links this call to the target endpoint as Active, with a UTC
                // creation time.
                PbxCallToEndpoint pc = new PbxCallToEndpoint();
                pc.IdPbxCall = call.IdPbxCall;
                pc.IdPbxEndpoint = idPbxEndpointTo;
                pc.PbxCallToEndpointCreatedTime = DateTime.UtcNow;
                pc.PbxCallToEndpointStatus = (int)PbxCallToEndpointStatus.Active;
                pc.Save();

                {
                    PbxEndpoint end = new PbxEndpoint();
                    if (end.LoadByPrimaryKey(idPbxEndpointTo))
                    {
                        end.PbxEndpointCallStatus = (int)PbxEndpointCallStatus.incall;
                        end.Save();
                    }

                }
            }

        }
        /// <summary>
        /// Completes every leg of the call that is not yet Completed, including pending
        /// TransferFrom and TransferTo legs, and frees each endpoint that loads. It then marks the
        /// call itself completed.
        /// </summary>
        public static void UpdatePbxCallHangup(PbxCall call)
        {
            PbxCallToEndpointQuery query = new PbxCallToEndpointQuery();
            query.Where(query.IdPbxCall.Equal(call.IdPbxCall),
                        query.PbxCallToEndpointStatus.NotEqual((int)PbxCallToEndpointStatus.Completed)); PbxCallToEndpointCollection coll = new PbxCallToEndpointCollection();
            coll.Load(query);
            foreach (var item in coll)
            {
                item.PbxCallToEndpointStatus = (int)PbxCallToEndpointStatus.Completed;
                // Each leg is saved before its endpoint, so a failure part way through can leave
                // some legs completed and others not.
                item.Save();

                PbxEndpoint end = new PbxEndpoint();
                if (end.LoadByPrimaryKey(item.IdPbxEndpoint.GetValueOrDefault(0)))
                {
                    end.PbxEndpointCallStatus = (int)PbxEndpointCallStatus.available;
                    end.Save();
                }
            }

            call.PbxCallStatus = PbxCallStatus.completed.ToInt();
            call.Save();
        }
        /// <summary>
        /// Begins a transfer by marking the call's Active legs as TransferFrom and adding a
        /// TransferTo leg for the new endpoint. Endpoint call statuses stay as they are until
        /// UpdatePbxCallTransfer confirms the transfer. Calling this twice adds a second TransferTo
        /// leg.
        /// </summary>
        public static void TransferPbxCall(PbxCall pbxCall, long newIdPbxEndpoint)
        {
            PbxCallToEndpointQuery q1 = new PbxCallToEndpointQuery();
            q1.Where(q1.IdPbxCall.Equal(pbxCall.IdPbxCall)
                 , q1.PbxCallToEndpointStatus.Equal((int)PbxCallToEndpointStatus.Active));
            PbxCallToEndpointCollection coll = new PbxCallToEndpointCollection();
            coll.Load(q1);
            foreach (var item in coll)
            {
                item.PbxCallToEndpointStatus = (int)PbxCallToEndpointStatus.TransferFrom;
                item.Save();
            }
            PbxCallToEndpoint pc = new PbxCallToEndpoint();
            pc.IdPbxCall = pbxCall.IdPbxCall;
            pc.IdPbxEndpoint = newIdPbxEndpoint;
            pc.PbxCallToEndpointCreatedTime = DateTime.UtcNow;
            pc.PbxCallToEndpointStatus = (int)PbxCallToEndpointStatus.TransferTo;
            pc.Save();
        }
        /// <summary>
        /// Returns the SIP URL of the endpoint on the call's first TransferTo leg, or an empty
        /// string when no transfer is pending.
        /// </summary>
        public static string GetSipTransferPbxCall(PbxCall pbxCall)
        {
            PbxCallToEndpointQuery q1 = new PbxCallToEndpointQuery();
            q1.Where(q1.IdPbxCall.Equal(pbxCall.IdPbxCall)
                 , q1.PbxCallToEndpointStatus.Equal((int)PbxCallToEndpointStatus.TransferTo));
            PbxCallToEndpointCollection coll = new PbxCallToEndpointCollection();
            coll.Load(q1);
            if (coll.Count > 0)
            {
                PbxEndpoint end = new PbxEndpoint();
                end.LoadByPrimaryKey(coll[0].IdPbxEndpoint.GetValueOrDefault(0));

                return end.PbxEndpointSipUrl;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the newest call with this UUID, meaning the one with the highest id, by loading
        /// a single page of size 1. It returns null when no call matches.
        /// </summary>
        public static PbxCall GetCallByUuid(string callUuid)
        {
            PbxCallQuery q = new PbxCallQuery();
            q.Where(q.PbxCallUuid.Equal(callUuid));
            q.OrderBy(q.IdPbxCall.Descending);
            q.es.PageNumber = 1;
            q.es.PageSize = 1;
            PbxCallCollection coll = new PbxCallCollection();
            coll.Load(q);
            if (coll.Count > 0)
            {
                return coll[0];
            }
            return null;
        }
        /// <summary>
        /// Finds the newest Active leg on the endpoint and loads the call it belongs to. It returns
        /// null when the endpoint has no Active leg.
        /// </summary>
        public static PbxCall GetActiveCallForEndpoint(long idPbxEndpoint)
        {
            PbxCallToEndpointQuery q = new PbxCallToEndpointQuery();
            q.Where(q.IdPbxEndpoint.Equal(idPbxEndpoint),
                q.PbxCallToEndpointStatus.Equal((int)PbxCallToEndpointStatus.Active));
            q.OrderBy(q.IdPbxCallToEndpoint.Descending);
            q.es.PageNumber = 1;
            q.es.PageSize = 1;
            PbxCallToEndpointCollection coll = new PbxCallToEndpointCollection();
            coll.Load(q);
            if (coll.Count > 0)
            {
                PbxCall call = new PbxCall();
                call.LoadByPrimaryKey(coll[0].IdPbxCall.GetValueOrDefault(0));
                return call;
            }

            return null;
        }

        /// <summary>
        /// Asks the remote service for the account's live calls and returns the list from the
        /// response. It returns null when the client has no account, when the request fails, or
        /// when the body does not deserialize.
        /// </summary>
        public static List<string> GetAllLiveCalls(long idClient)
        {
            var plivoAccount = PbxHelper.GetAccountAuthToken(idClient);
            if (plivoAccount == null)
            {
                return null;
            }

            WebserviceDto dto = new WebserviceDto();
            WebserviceServerSettingsDto settings = new WebserviceServerSettingsDto();
            // The URL takes the form Consts.PlivoUrl + "Account/{authId}/Call/?status=live".
            settings.Url = Consts.PlivoUrl + "Account/" + plivoAccount.AuthId + "/Call/" + "?status=live";
            settings.HttpMethod = WebserviceExportMethodTypes.Get;
            // The header is passed as a "Name=Value" string, with the auth id and token joined by
            // a colon.
            settings.HeaderFieldValues = string.Format("Authorization=Basic {0}:{1}", plivoAccount.AuthId, plivoAccount.Token);
            dto.ServerSettings = settings;
            // Reading .Result blocks the calling thread until the request task completes.
            var taskResult = WebserviceProxy.SendWebservice(dto);
            if (taskResult.Result.Success)
            {
                var result = taskResult.Result.ResultBody.Deserialize<CallListLiveResponseDto>();
                if (result != null)
                {
                    return result.calls;
                }
            }

            return null;
        }

        /// <summary>
        /// Brings the client's local endpoint rows in line with the endpoint list of its remote
        /// account. It does nothing when the client has no account.
        /// </summary>
        public static void SyncUpEndpoints(long idClient)
        {
            var plivoAccount = PbxHelper.GetAccountAuthToken(idClient);
            if (plivoAccount == null)
            {
                return;
            }
            // The account id is found by auth id among Active accounts only, and it becomes 0 when
            // the account is not active.
            var idPbxAccount = PbxHelper.GetIdPbxAccountPbxAccountNumber(plivoAccount.AuthId);

            PbxEndpointQuery query = new PbxEndpointQuery();
            query.Where(query.IdPbxAccount.Equal(idPbxAccount));
            PbxEndpointCollection coll = new PbxEndpointCollection();
            coll.Load(query);

            // The map is keyed by endpoint user name, so Dictionary.Add throws ArgumentException
            // if two loaded rows share a PbxEndpointUser.
            Dictionary<string, PbxEndpoint> endPoints = new Dictionary<string, PbxEndpoint>();
            foreach (var item in coll)
            {
                endPoints.Add(item.PbxEndpointUser, item);
            }

            {
                WebserviceDto dto = new WebserviceDto();
                WebserviceServerSettingsDto settings = new WebserviceServerSettingsDto();
                settings.Url = Consts.PlivoUrl + "Account/" + plivoAccount.AuthId + "/Endpoint/";
                settings.HttpMethod = WebserviceExportMethodTypes.Get;
                settings.HeaderFieldValues = string.Format("Authorization=Basic {0}:{1}", plivoAccount.AuthId, plivoAccount.Token);
                dto.ServerSettings = settings;
                var taskResult = WebserviceProxy.SendWebservice(dto);
                if (taskResult.Result.Success)
                {
                    var result = taskResult.Result.ResultBody.Deserialize<PbxPlivoEndpointListResponseDto>();
                    if (result != null)
                    {
                        foreach (var item in result.objects)
                        {
                            // A remote endpoint with no local row becomes a new row in the same
                            // collection, carrying the account, user, alias and client, and is
                            // added to the map so the update below applies to it too. Local rows
                            // that are missing remotely are left unchanged.
                            if (!endPoints.ContainsKey(item.username))
                            {
                                PbxEndpoint newEndPoint = coll.AddNew();
                                newEndPoint.IdPbxAccount = idPbxAccount;
                                newEndPoint.PbxEndpointUser = item.username;
                                newEndPoint.PbxEndpointAlias = item.alias;
                                newEndPoint.IdClient = idClient;
                                endPoints.Add(item.username, newEndPoint);
                            }

                            // New and existing rows alike get the remote id, SIP URI and
                            // registration status, and each row is saved on its own.
                            PbxEndpoint ep = endPoints[item.username];
                            ep.PbxEndpointId = item.endpoint_id;
                            ep.PbxEndpointSipUrl = item.sip_uri;
                            // Only the exact string "true" counts as registered. Any other value,
                            // such as "True" or an empty string, gives unregistered.
                            ep.PbxEndpointStatus = item.sip_registered == "true" ? (int)PbxEndpointStatus.registered : (int)PbxEndpointStatus.unregistered;
                            ep.Save();
                        }
                    }
                }
            }

            // Removes the cached checksum under the same key form as GetPbxEndpointListCrc, so its
            // next call reloads the registered endpoints, including those changed above.
            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetPbxEndpointListCrc, idClient.ToString());

        }
    }
}
