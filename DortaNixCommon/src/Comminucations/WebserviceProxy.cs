/*
 * Sends configured HTTP requests to remote web services and turns every outcome into a
 * WebserviceResultDto. A request goes out either as a multipart file upload or as a plain request
 * whose body becomes the content or the query string. Before sending, a configured token auth type
 * is turned into an authorization header, using tokens kept in client settings under keys built
 * from the auth type and user. If a token-protected call gets 401 or 400 on its first attempt, a
 * nested SendWebservice call fetches or refreshes the token and stores it back into client
 * settings. The original dto is then sent once more. Each attempt is written to the sent log
 * unless Consts.IsDortaNixPrintServer is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using System.Security.Cryptography;
using DortaNix.Common.DataAssistance;
using Newtonsoft.Json;
using System.Linq;

namespace DortaNix.Common.Comminucations
{
    /// <summary>
    /// All methods are static, and no fields are held here. The state shared between calls is the
    /// token values in client settings, plus the dto's CallCount and ServerSettings, which several
    /// methods here change in place.
    /// </summary>
    public class WebserviceProxy
    {
        /// <summary>
        /// Async Post our data to the webservice. The HttpMethod defaults to Post
        /// </summary>
        /// <param name="dto">the url with headers and the body to send</param>
        /// <returns>String result returned by url</returns>
        public async static Task<WebserviceResultDto> SendWebservice(WebserviceDto dto)
        {
            // CallCount is raised on every entry, including the recursive resend after a token
            // update. The retry check below tests for CallCount == 1, so a dto that enters at 0
            // can be retried at most once. A dto that enters at 1 or more is never retried.
            dto.CallCount++;
            // Declared before the try so the catch can log whichever URL was in use when an
            // exception happened: the configured one, or the upload URL once it has replaced it.
            string url = string.Empty;
            long idExportRule = dto.IdExportRule;
            long idFileLocation = 0L;
            string remoteFileName = string.Empty;
            string resultStr = string.Empty;
            string result = string.Empty;

            try
            {
                url = dto.ServerSettings.Url;

                // The generic token path needs a non-empty auth type and a URL with neither
                // "token" nor "/auth/login" in it. The token requests built in RefreshToken copy
                // the caller's settings, auth type included, and aim at URLs like these, so this
                // test keeps them from adding a bearer header to themselves. It is checked before
                // the Border URL test, so a Border URL with an auth type set takes this path.
                if (null != dto.ServerSettings.TokenAuthtication && dto.ServerSettings.TokenAuthtication != string.Empty && !url.ToLower().Contains("token") && !url.ToLower().Contains("/auth/login"))
                {
                    // New General Token Authentication
                    InitTokenAuthentication(dto);
                }
                else if (url.ToLower().Contains(Consts.BorderApiUrl) || url.ToLower().Contains(Consts.BorderTestApiUrl))
                {
                    // Legacy Border handling, used when no auth type is configured. Requests to
                    // the token endpoint are left without a bearer header, and every other Border
                    // request gets the stored token.
                    if (!url.ToLower().Contains("token"))
                    {
                        // Live and test environments keep separate tokens under fixed keys. These
                        // must match the keys that BorderTokenObtain and BorderTokenRefresh write.
                        string token = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, "BorderToken", string.Empty);
                        if (url.ToLower().Contains(Consts.BorderTestApiUrl))
                        {
                            token = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, "BorderToken-TEST", string.Empty);
                        }

                        dto.ContentType = "application/json";
                        // This overwrites the configured header string rather than adding to it.
                        // The change stays on the dto's settings, so a resend of the same dto
                        // starts from it.
                        dto.ServerSettings.HeaderFieldValues = string.Format("Authorization=bearer {0}", token);
                    }
                }

                // Either a stored file-location id or a direct path turns the call into a
                // multipart upload. When both are set, the id is used.
                if (dto.IdFileLocation > 0 || dto.UploadFullPath != string.Empty)
                {
                    FileLocationDto fileLocationDto = null;
                    // Uploads may go to their own endpoint. When FileUploadUrl is empty, the
                    // ordinary URL is kept.
                    if (dto.ServerSettings.FileUploadUrl != string.Empty)
                    {
                        url = dto.ServerSettings.FileUploadUrl;
                    }

                    //we are uploading a file
                    if (dto.IdFileLocation > 0)
                    {
                        idFileLocation = dto.IdFileLocation;
                        // The file to send is the FullPath of the FileLocationDto loaded for the
                        // current user and this id.
                        fileLocationDto = new FileLocationDto(UserSecurityDto.GetCurrentUser(), idFileLocation);
                    }
                    using (var client = new HttpClient())
                    {
                        HttpMethod hm = HttpMethod.Post;
                        try
                        {
                            // The upload verb is found by converting the enum's name to an
                            // HttpMethod. If that conversion throws, the empty catch keeps the
                            // default of POST.
                            WebserviceExportMethodTypes webserviceExportMethodTypes = dto.ServerSettings.FileUploadHttpMethod;
                            hm = webserviceExportMethodTypes.ToString().ToEnum<HttpMethod>();
                        }
                        catch { }

                        // The file goes into a form part named "file". Only the file's name is
                        // sent, not its folder, so a path ending in "\out\label.pdf" is sent as
                        // "label.pdf". The multipart content sets its own boundary content type,
                        // so dto.ContentType is not used on this path.
                        var content = new MultipartFormDataContent();

                        FileStream stream = null;
                        if (null != fileLocationDto)
                        {
                            // FileMode.Open throws when the file does not exist. The outer catch
                            // turns that into a failure result with the exception text.
                            stream = new FileStream(fileLocationDto.FullPath, FileMode.Open);
                            content.Add(new StreamContent(stream), "file", Path.GetFileName(fileLocationDto.FullPath));
                        }
                        else
                        {
                            stream = new FileStream(dto.UploadFullPath, FileMode.Open);
                            content.Add(new StreamContent(stream), "file", Path.GetFileName(dto.UploadFullPath));
                        }

                        HttpRequestMessage request = new HttpRequestMessage(hm, url);
                        request.Content = content;
                        // Each header field from the settings is added to the request headers.
                        // HttpRequestHeaders.Add throws for content-level names such as
                        // Content-Type, and that exception also ends in the outer catch.
                        var headerValues = dto.ServerSettings.GetHeaderFields();

                        foreach (var k in headerValues.Keys)
                        {
                            request.Headers.Add(k, headerValues[k]);
                        }

                        // Add some timeout, if given
                        if (dto.ServerSettings.TimeoutSecs > 9)
                        {
                            client.Timeout = new TimeSpan(0, 0, dto.ServerSettings.TimeoutSecs);
                        }

                        var response = await client.SendAsync(request).ConfigureAwait(false);

                        // Uploads accept only 200, so 201 and 202 count as failures here, unlike
                        // on the plain request path. The reply body is read best-effort for the
                        // log only. The result carries the numeric status, e.g. "404".
                        if (response.StatusCode != HttpStatusCode.OK)
                        {
                            try { resultStr = await response.Content.ReadAsStringAsync(); } catch { }
                            if (!Consts.IsDortaNixPrintServer)
                            {
                                WriteLog(url, string.Format("Incorrect status code returned :{0}", response.StatusCode), false, resultStr, idExportRule, idFileLocation, remoteFileName);
                            }
                            
                            return new WebserviceResultDto(false, string.Empty, String.Format("Status code returned:{0}", response.StatusCode), ((int)response.StatusCode).ToString(), new Dictionary<string, string>());
                        }

                        resultStr = await response.Content.ReadAsStringAsync();
                        // An empty FileUploadBodySuccessValue accepts any reply. Otherwise the
                        // reply must match that value through IsEqual.
                        if (dto.ServerSettings.FileUploadBodySuccessValue == string.Empty || resultStr.IsEqual(true, dto.ServerSettings.FileUploadBodySuccessValue))
                        {
                            if (!Consts.IsDortaNixPrintServer)
                            {
                                WriteLog(url, string.Empty, true, resultStr, idExportRule, idFileLocation, remoteFileName);
                            }
                            
                            // On success the result body is the raw reply text, and no response
                            // headers are captured on the upload path.
                            return new WebserviceResultDto(true, resultStr, new Dictionary<string, string>());
                        }
                        else
                        {
                            if (!Consts.IsDortaNixPrintServer)
                            {
                                WriteLog(url, string.Format("Value from server not as expected:{0}", resultStr), false, resultStr, idExportRule, idFileLocation, remoteFileName);
                            }

                            return new WebserviceResultDto(false, resultStr, "Invalid result returned from remote server, expected:" + dto.ServerSettings.BodySuccessValue, ((int)response.StatusCode).ToString(), new Dictionary<string, string>());
                        }
                    }
                }
                else
                {
                    // Plain request path: the body is sent as content or query string, with
                    // response-header capture, a token retry, file download and gzip handling.
                    using (var client = new HttpClient())
                    {
                        HttpMethod hm = HttpMethod.Post;
                        // Settings values map to HTTP verbs. Download is sent as PUT and its reply
                        // is saved to a file further down, and any value not listed keeps POST.
                        // PATCH is built by name.
                        switch (dto.ServerSettings.HttpMethod)
                        {
                            case WebserviceExportMethodTypes.Get:
                                hm = HttpMethod.Get;
                                break;
                            case WebserviceExportMethodTypes.Delete:
                                hm = HttpMethod.Delete;
                                break;
                            case WebserviceExportMethodTypes.Put:
                            case WebserviceExportMethodTypes.Download:
                                hm = HttpMethod.Put;
                                break;
                            case WebserviceExportMethodTypes.Patch:
                                hm = new HttpMethod("PATCH");
                                break;
                            default:
                                break;
                        }
                        HttpRequestMessage request = new HttpRequestMessage(hm, url);

                        // The body is trimmed before use, so a body of only whitespace sends no
                        // content and adds nothing to the URL.
                        string requestBody = dto.Body.Trim();
                        if (requestBody != string.Empty)
                        {

                            if (dto.ServerSettings.WebRequestQueryString)
                            {
                                // A '?' is inserted only when neither side already has one at the
                                // join. A base ".../orders" with body "id=5" gives
                                // ".../orders?id=5", and body "?id=5" is appended unchanged. In
                                // this mode the body is not also sent as content.
                                request.RequestUri = new Uri(url + (((url.EndsWith("?") || requestBody.StartsWith("?"))) ? "" : "?") + requestBody);
                            }
                            else
                            {
                                // The content type comes from the dto, which the auth setup above
                                // may already have set to application/json.
                                StringContent stringContent = new StringContent(requestBody, Encoding.UTF8, dto.ContentType);
                                request.Content = stringContent;
                            }
                        }

                        var headerValues = dto.ServerSettings.GetHeaderFields();
                        foreach (var k in headerValues.Keys)
                        {
                            request.Headers.Add(k, headerValues[k]);
                        }

                        // Add some timeout, if given
                        if (dto.ServerSettings.TimeoutSecs > 9)
                        {
                            // TimeSpan normalises seconds, so 90 gives 1 minute 30. Values under
                            // 10 never reach this line.
                            client.Timeout = new TimeSpan(0, 0, dto.ServerSettings.TimeoutSecs);
                        }

                        var response = await client.SendAsync(request).ConfigureAwait(false);
                       
                        // Response headers are captured before the status check, so failure
                        // results carry them too. Each requested name gets an entry, which is
                        // empty when the header is absent or cannot be read. A name listed twice
                        // makes Dictionary.Add throw, and the whole call then ends in the outer
                        // catch as a failure.
                        var responseHeaderValueRequired = new Dictionary<string, string>();
                        foreach (var responseHeaderValue in dto.ResponseHeaderValueRequired)
                        {
                            string recordValue = string.Empty;
                            try
                            {
                                if (response.Headers.Contains(responseHeaderValue))
                                {
                                    recordValue = response.Headers.GetValues(responseHeaderValue).FirstOrDefault();
                                }
                            }
                            catch (Exception ex)
                            {
                                ex.Log();
                            }
                            responseHeaderValueRequired.Add(responseHeaderValue, recordValue);
                        }

                        // 200, 201 and 202 count as success. Any other status is a failure, with a
                        // possible token retry first for 401 and 400.
                        if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Created && response.StatusCode != HttpStatusCode.Accepted)
                        {
                            if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.BadRequest)
                            {
                                // A retry is only considered for calls that have an auth type
                                // configured or that target a Border live or test URL.
                                if (url.ToLower().Contains(Consts.BorderApiUrl) || url.ToLower().Contains(Consts.BorderTestApiUrl) || ( null != dto.ServerSettings.TokenAuthtication && dto.ServerSettings.TokenAuthtication != string.Empty ))
                                {

                                    //Trys to obtain a token or refresh a token here
                                    if (dto.CallCount == 1)
                                    {
                                        if (null != dto.ServerSettings.TokenAuthtication && dto.ServerSettings.TokenAuthtication != string.Empty)
                                        {
                                            // If the failing URL contains "token", UpdateToken is
                                            // used; for Border types it repeats the password
                                            // grant. Other URLs try RefreshToken. For those other
                                            // URLs, the resend runs InitTokenAuthentication again
                                            // and picks up the newly stored token.
                                            if (url.ToLower().Contains("token"))
                                            {
                                                if (UpdateToken(dto))
                                                {
                                                    // The same dto is sent again. Its result is returned
                                                    // in place of this attempt's failure.
                                                    return await SendWebservice(dto);
                                                }
                                            }
                                            else
                                            {
                                                if (RefreshToken(dto))
                                                {
                                                    return await SendWebservice(dto);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Legacy Border path. Calls to a token URL get a fresh
                                            // token pair through the password grant, and other
                                            // calls use the stored refresh token. On resend, a
                                            // non-token URL gets the new token at the legacy
                                            // header step above.
                                            if (url.ToLower().Contains(Consts.BorderApiUrl) || url.ToLower().Contains(Consts.BorderTestApiUrl))
                                            {
                                                if (url.ToLower().Contains("token"))
                                                {
                                                    if (BorderTokenObtain(dto))
                                                    {
                                                        return await SendWebservice(dto);
                                                    }
                                                }
                                                else
                                                {
                                                    if (BorderTokenRefresh(dto))
                                                    {
                                                        return await SendWebservice(dto);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            {
                                // Reached for every non-success status when no retry was made or
                                // the token request failed. The body is read best-effort for the
                                // log and the result, and the result keeps the captured response
                                // headers.
                                string body = string.Empty;
                                try { body = await response.Content.ReadAsStringAsync(); } catch { }

                                WriteLog(url, string.Format("Incorrect status code returned :{1}-{0}", resultStr, response.StatusCode.ToString(), body), false, body, idExportRule);

                                return new WebserviceResultDto(false, body, String.Format("Status code returned:{0}", response.StatusCode), ((int)response.StatusCode).ToString(), responseHeaderValueRequired);
                            }
                        }

                        // Download mode is chosen by the Download verb or by any non-empty
                        // DownloadFileFullPath. The reply is streamed to that path, overwriting
                        // any existing file, and the result body is the path rather than the
                        // content. No body success check is made in this mode. With Download set
                        // but no path, opening the file throws and the catch returns a failure.
                        if (dto.ServerSettings.HttpMethod == WebserviceExportMethodTypes.Download || (dto.ServerSettings.DownloadFileFullPath != null && dto.ServerSettings.DownloadFileFullPath != string.Empty))
                        {
                            Stream resonsefromAPI = await response.Content.ReadAsStreamAsync();
                            string downloadPath = dto.ServerSettings.DownloadFileFullPath;

                            // Opened for asynchronous writes with a 2048-byte buffer and
                            // FileShare.None, so no other handle can open the file until this
                            // block closes it.
                            using (var fileStream = new FileStream(downloadPath, FileMode.Create, FileAccess.Write, FileShare.None, 2048, true))
                            {
                                await resonsefromAPI.CopyToAsync(fileStream);
                                fileStream.Flush();
                                fileStream.Dispose();
                            }
                            resonsefromAPI.Flush();
                            resonsefromAPI.Dispose();

                            return new WebserviceResultDto(true, downloadPath, responseHeaderValueRequired);
                        }

                        // Only the first Content-Encoding value is checked, lower-cased, for
                        // "gzip". An HttpClient built without a handler does not decompress on its
                        // own, so a gzip reply is unpacked here through HelperMethods.Unzip, and
                        // any other reply is read as text.
                        if (response.Content.Headers.Contains("Content-Encoding") && response.Content.Headers.GetValues("Content-Encoding").FirstOrDefault().ToLower().Contains("gzip"))
                        {
                            Stream resonsefromAPI = await response.Content.ReadAsStreamAsync();

                            resultStr = HelperMethods.Unzip(resonsefromAPI);
                        }
                        else
                        {
                            resultStr = await response.Content.ReadAsStringAsync();
                        }

                        // An empty BodySuccessValue accepts any reply. Otherwise the reply passes
                        // if IsEqual matches it or if it starts with the value. With "OK"
                        // expected, "OK" and "OK 3 rows" pass, but "Status: OK" fails.
                        if (dto.ServerSettings.BodySuccessValue == string.Empty || resultStr.IsEqual(true, dto.ServerSettings.BodySuccessValue) || resultStr.StartsWith(dto.ServerSettings.BodySuccessValue))
                        {
                            WriteLog(url, string.Empty, true, resultStr, idExportRule);
                            return new WebserviceResultDto(true, resultStr, responseHeaderValueRequired);
                        }
                        else
                        {
                            WriteLog(url, string.Format("Value from server not as expected:{0}", resultStr), false, resultStr, idExportRule);

                            // A body mismatch still reports the HTTP status that came back, e.g.
                            // "200", even though that status was itself a success.
                            return new WebserviceResultDto(false, resultStr, "Invalid result returned from remote server, expected:" + dto.ServerSettings.BodySuccessValue, ((int)response.StatusCode).ToString(), responseHeaderValueRequired);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception on either path ends here, including file, header, URI and network
                // errors. Logging is skipped when Consts.IsDortaNixPrintServer is set, and the
                // dto's raised CallCount is not reset.
                if (!Consts.IsDortaNixPrintServer)
                {
                    ex.Log(url + " " + ex.ToString());
                    WriteLog(url, dto.ServerSettings.Url + "  " + ex.ToString(), false, "", idExportRule, idFileLocation, remoteFileName);
                }

                // Failure results from exceptions carry the exception text as message, an empty
                // status code and no response headers.
                return new WebserviceResultDto(false, string.Empty, ex.ToString(), string.Empty, new Dictionary<string, string>());
            }
        }

        //New Token Authorizations Logic here
        private static void InitTokenAuthentication(WebserviceDto dto)
        {
            // Converts the configured auth type name to the enum, then writes the matching stored
            // token into the dto's header string; for Border types it also sets the content type.
            // Auth types with no case below leave the settings as they were. Several cases call
            // UpdateToken first when the stored token is empty, which blocks on a nested request.
            WebserviceTokenAuth webserviceTokenAuth = dto.ServerSettings.TokenAuthtication.ToEnum<WebserviceTokenAuth>();

            switch (webserviceTokenAuth)
            {
                case WebserviceTokenAuth.Border:
                case WebserviceTokenAuth.BorderTest:
                    // When TokenUser is empty, Border types fall back to a fixed default account
                    // name. UpdateToken and RefreshToken use the same fallback, so the token key
                    // matches. For example, BorderTest with TokenUser "ops" reads the key
                    // "BorderTestTokenops".
                    var borderUser = "api.user@mail.example";
                    if (null != dto.ServerSettings.TokenUser && dto.ServerSettings.TokenUser != string.Empty)
                    {
                        borderUser = dto.ServerSettings.TokenUser;
                    }

                    var borderToken = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "Token" + borderUser, string.Empty);

                    dto.ContentType = "application/json";
                    dto.ServerSettings.HeaderFieldValues = string.Format("Authorization=bearer {0}", borderToken);
                    break;
                case WebserviceTokenAuth.Airroad:
                case WebserviceTokenAuth.AirroadTest:
                case WebserviceTokenAuth.Hubbed:
                case WebserviceTokenAuth.HubbedTest:
                    // These four cases only read the stored token and never fetch one here. When
                    // it is missing, the header gets an empty token value, and the server's 401 or
                    // 400 then starts the RefreshToken retry in SendWebservice. For example,
                    // Hubbed with TokenUser "k1" reads the key "HubbedTokenk1".
                    var airRoadToken = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "Token" + dto.ServerSettings.TokenUser, string.Empty);
                    dto.ServerSettings.HeaderFieldValues = string.Format("Authorization=Bearer {0}", airRoadToken);
                    break;
                case WebserviceTokenAuth.Here:
                    // The Here token key does not include TokenUser, so every Here setting shares
                    // one token. When it is empty, UpdateToken fetches it through RefreshToken
                    // before the header is built. If that fetch fails, the key is still empty and
                    // the header carries no token.
                    var hereToken = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "TokenHereCom", string.Empty);
                    if (hereToken == string.Empty)
                    {
                        UpdateToken(dto);
                        hereToken = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "TokenHereCom", string.Empty);
                    }

                    dto.ServerSettings.HeaderFieldValues = string.Format("Authorization=Bearer {0}", hereToken);
                    break;
                case WebserviceTokenAuth.Tranzworks:
                    // The key includes TokenUser. This token goes in a header named
                    // AppAuthorization rather than Authorization.
                    var tranzworksCom = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "TokenTranzworksCom" + dto.ServerSettings.TokenUser, string.Empty);
                    if (tranzworksCom == string.Empty)
                    {
                        UpdateToken(dto);
                        tranzworksCom = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "TokenTranzworksCom" + dto.ServerSettings.TokenUser, string.Empty);
                    }

                    dto.ServerSettings.HeaderFieldValues = string.Format("AppAuthorization=bearer {0}", tranzworksCom);
                    break;
                case WebserviceTokenAuth.Zoho:
                    // The key includes TokenUser, which RefreshToken's Zoho case also uses as the
                    // client id when storing the token.
                    var zohoCom = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "TokenzohoCom" + dto.ServerSettings.TokenUser, string.Empty);
                    if (zohoCom == string.Empty)
                    {
                        UpdateToken(dto);
                        zohoCom = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "TokenzohoCom" + dto.ServerSettings.TokenUser, string.Empty);
                    }

                    dto.ServerSettings.HeaderFieldValues = string.Format("Authorization=Zoho-oauthtoken {0}", zohoCom);
                    break;
                case WebserviceTokenAuth.GoogleApi:
                    // UpdateToken has no GoogleApi case and returns false, so a missing token is
                    // not fetched here. A later 401 or 400 on a normal URL reaches RefreshToken,
                    // which does handle GoogleApi.
                    var googleApi = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "Token" + dto.ServerSettings.TokenUser, string.Empty);
                    if (googleApi == string.Empty)
                    {
                        UpdateToken(dto);
                        googleApi = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "Token" + dto.ServerSettings.TokenUser, string.Empty);
                    }

                    dto.ServerSettings.HeaderFieldValues = string.Format("Authorization=Bearer {0}", googleApi);
                    break;
            }
        }

        /// <summary>
        /// Fetches a token from scratch. Only the Border types run a password grant here. Airroad,
        /// Hubbed, Here, Zoho and Tranzworks hand over to RefreshToken, and any other auth type,
        /// GoogleApi included, returns false. The nested request is awaited through .Result, so
        /// this call blocks until it finishes.
        /// </summary>
        private static bool UpdateToken(WebserviceDto dto)
        {
            WebserviceTokenAuth webserviceTokenAuth = dto.ServerSettings.TokenAuthtication.ToEnum<WebserviceTokenAuth>();
            string baseUrl = string.Empty;

            switch (webserviceTokenAuth)
            {
                case WebserviceTokenAuth.Border:
                case WebserviceTokenAuth.BorderTest:
                    {
                        // If their settings are empty, both the user and the password fall back to
                        // the same default account value.
                        var borderUser = "api.user@mail.example";
                        var tokenPassword = "api.user@mail.example";
                        if (null != dto.ServerSettings.TokenUser && dto.ServerSettings.TokenUser != string.Empty)
                        {
                            borderUser = dto.ServerSettings.TokenUser;
                        }
                        if (null != dto.ServerSettings.TokenPassword && dto.ServerSettings.TokenPassword != string.Empty)
                        {
                            tokenPassword = dto.ServerSettings.TokenPassword;
                        }

                        // The token endpoint is "/token" appended to whatever DomainUrl returns
                        // for the configured URL.
                        baseUrl = dto.ServerSettings.Url.DomainUrl();

                        // The nested initializer "ServerSettings = { ... }" sets properties on the
                        // ServerSettings object that WebserviceDto already holds, so it relies on
                        // the constructor creating one. CallCount is copied, so a token request
                        // made during a caller's first attempt enters at 1, is raised to 2, and
                        // cannot start a retry of its own.
                        var task = WebserviceProxy.SendWebservice(new WebserviceDto
                        {
                            CallCount = dto.CallCount,
                            ContentType = "application/x-www-form-urlencoded",
                            Body = "grant_type=password&username=" + borderUser + "&password=" + tokenPassword,
                            ServerSettings =
                            {
                                HttpMethod = WebserviceExportMethodTypes.Post,
                                Url = baseUrl + "/token"
                            }
                        });

                        // .Result waits for the nested call. On success the reply is parsed as
                        // BorderAuthTokenDto and both tokens are stored under the auth type plus
                        // user, e.g. "BorderTokenRefreshops". A failed request falls through to
                        // return false.
                        if (task.Result.Success)
                        {
                            var apiTokenDto = task.Result.ResultBody.Deserialize<BorderAuthTokenDto>();

                            ClientSettingsHelper.SetString(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "Token" + borderUser, apiTokenDto.access_token);
                            ClientSettingsHelper.SetString(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "TokenRefresh" + borderUser, apiTokenDto.refresh_token);
                            return true;
                        }
                    };
                    break;
                case WebserviceTokenAuth.Airroad:
                case WebserviceTokenAuth.AirroadTest:
                case WebserviceTokenAuth.Hubbed:
                case WebserviceTokenAuth.HubbedTest:
                case WebserviceTokenAuth.Here:
                case WebserviceTokenAuth.Zoho:
                case WebserviceTokenAuth.Tranzworks:
                    return RefreshToken(dto);
            }

            return false;
        }

        /// <summary>
        /// Renews or fetches the token for the configured auth type through a nested SendWebservice
        /// call awaited with .Result. The result is stored in client settings under the keys that
        /// InitTokenAuthentication reads. True is returned only from a branch whose nested call
        /// succeeded. Auth types with no case return false.
        /// </summary>
        private static bool RefreshToken(WebserviceDto dto)
        {

            WebserviceTokenAuth webserviceTokenAuth = dto.ServerSettings.TokenAuthtication.ToEnum<WebserviceTokenAuth>();
            string baseUrl = string.Empty;

            switch (webserviceTokenAuth)
            {
                case WebserviceTokenAuth.Border:
                case WebserviceTokenAuth.BorderTest:
                    {
                        var borderUser = "api.user@mail.example";
                        if (null != dto.ServerSettings.TokenUser && dto.ServerSettings.TokenUser != string.Empty)
                        {
                            borderUser = dto.ServerSettings.TokenUser;
                        }

                        // Border refresh: the stored refresh token for this user is sent back. A
                        // new refresh token is saved only when the reply contains one; otherwise
                        // the old one stays.
                        var tokenRefresh = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "TokenRefresh" + borderUser, string.Empty);
                        baseUrl = dto.ServerSettings.Url.DomainUrl();

                        // With refresh token "r9" and user "ops", the body is
                        // "grant_type=refresh_token&refresh_token=r9&client_id=ops".
                        var urlParameters = string.Format("grant_type=refresh_token&refresh_token={0}&client_id=" + borderUser, tokenRefresh);

                        var task = WebserviceProxy.SendWebservice(new WebserviceDto
                        {
                            ContentType = "application/x-www-form-urlencoded",
                            Body = urlParameters,
                            ServerSettings =
                            {
                                HttpMethod = WebserviceExportMethodTypes.Post,
                                Url = baseUrl + "/token"
                            }
                        });

                        if (task.Result.Success)
                        {
                            var apiTokenDto = task.Result.ResultBody.Deserialize<BorderAuthTokenDto>();
                            ClientSettingsHelper.SetString(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "Token" + borderUser, apiTokenDto.access_token);
                            if (null != apiTokenDto.refresh_token && apiTokenDto.refresh_token != string.Empty)
                            {
                                ClientSettingsHelper.SetString(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "TokenRefresh" + borderUser, apiTokenDto.refresh_token);
                            }
                            return true;
                        }
                    };
                    break;
                case WebserviceTokenAuth.Hubbed:
                case WebserviceTokenAuth.HubbedTest:
                    {
                        var userName = dto.ServerSettings.TokenUser;
                        var url = dto.ServerSettings.Url.DomainUrl();
                        var tokenDto = new WebserviceDto
                        {
                            CallCount = dto.CallCount
                        };
                        // The token call starts from a copy of the caller's server settings, so
                        // values such as the timeout carry over. Headers, success value, method and
                        // URL are overwritten just below.
                        objectExtensions.Merge(tokenDto.ServerSettings, dto.ServerSettings, new MergeOptionsDto());
                        // The API key is TokenUser, sent as an APIKEY header in place of the
                        // caller's headers. Any reply body counts as success. The URL contains
                        // "token", so SendWebservice adds no bearer header to this request.
                        tokenDto.ServerSettings.HeaderFieldValues = string.Format("APIKEY={0}", dto.ServerSettings.TokenUser);
                        tokenDto.ServerSettings.BodySuccessValue = string.Empty;
                        tokenDto.ServerSettings.HttpMethod = WebserviceExportMethodTypes.Post;
                        tokenDto.ServerSettings.Url = url + "/v1/auth/token";

                        var task = WebserviceProxy.SendWebservice(tokenDto);

                        if (task.Result.Success)
                        {
                            var apiTokenDto = task.Result.ResultBody.Deserialize<HubbedAuthTokenDto>();
                            // Stored without the word "Bearer", so a responseMessage of "Bearer
                            // abc123" is saved as "abc123".
                            ClientSettingsHelper.SetString(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "Token" + userName, apiTokenDto.responseMessage.Replace("Bearer", string.Empty).Trim());
                            return true;
                        }
                    };
                    break;
                case WebserviceTokenAuth.Airroad:
                case WebserviceTokenAuth.AirroadTest:
                    {
                        var userName = dto.ServerSettings.TokenUser;
                        var tokenPassword = dto.ServerSettings.TokenPassword;
                        // The identity host is found by text replacement: each "my." in the domain
                        // becomes "idserv.", and "/connect/token" is appended.
                        var url = dto.ServerSettings.Url.DomainUrl().Replace("my.", "idserv.");
                        var tokenDto = new WebserviceDto
                        {
                            CallCount = dto.CallCount
                        };
                        objectExtensions.Merge(tokenDto.ServerSettings, dto.ServerSettings, new MergeOptionsDto());
                        // Clearing the merged headers and success value means the token call sends
                        // none of the caller's headers and accepts any reply body. The Here, Zoho,
                        // Tranzworks and GoogleApi cases below clear both in the same way.
                        tokenDto.ServerSettings.HeaderFieldValues = string.Empty;
                        tokenDto.ServerSettings.BodySuccessValue = string.Empty;
                        // Form-encoded password grant built from TokenUser and TokenPassword. The
                        // reply's access_token is stored, trimmed, under the auth type plus user.
                        tokenDto.Body = "grant_type=password&username=" + userName + "&password=" + tokenPassword + "&client_secret=YOUR_AIRROAD_CLIENT_SECRET&Client_id=YOUR_AIRROAD_CLIENT_ID&scope=openid+profile+connoteservice";
                        tokenDto.ContentType = "application/x-www-form-urlencoded";
                        tokenDto.ServerSettings.HttpMethod = WebserviceExportMethodTypes.Post;
                        tokenDto.ServerSettings.Url = url + "/connect/token";

                        var task = WebserviceProxy.SendWebservice(tokenDto);

                        if (task.Result.Success)
                        {
                            var apiTokenDto = task.Result.ResultBody.Deserialize<AirroadWebTokenAuthDto>();
                            ClientSettingsHelper.SetString(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "Token" + userName, apiTokenDto.access_token.Trim());
                            return true;
                        }
                    };
                    break;
                case WebserviceTokenAuth.Here:
                    {
                        // client_id holds the value used as the signing secret, and client_key
                        // holds the value sent as oauth_consumer_key. The token URL is fixed and
                        // contains "token", so SendWebservice adds no bearer header.
                        var client_id = "YOUR_HERE_ACCESS_KEY_SECRET";
                        var client_key = "YOUR_HERE_ACCESS_KEY_ID";
                        var url = "https://account.api.here.com/oauth2/token";

                        var tokenDto = new WebserviceDto();
                        tokenDto.CallCount = dto.CallCount;
                        objectExtensions.Merge(tokenDto.ServerSettings, dto.ServerSettings, new MergeOptionsDto());
                        tokenDto.ServerSettings.HeaderFieldValues = string.Empty;
                        tokenDto.ServerSettings.BodySuccessValue = string.Empty;
                        tokenDto.Body = "grant_type=client_credentials";
                        tokenDto.ContentType = "application/x-www-form-urlencoded";
                        tokenDto.ServerSettings.HttpMethod = WebserviceExportMethodTypes.Post;
                        tokenDto.ServerSettings.Url = url;

                        // The current Unix time in seconds serves as both oauth_timestamp and
                        // oauth_nonce.
                        var timeSTamp = new DateTimeOffset(DateTime.UtcNow, TimeSpan.Zero).ToUnixTimeSeconds().ToString();
                        var nonce = timeSTamp.ToString();

                        // The parameters are listed in alphabetical order, as the OAuth 1.0
                        // signature base string requires. Changing the order, or adding a field
                        // out of order, makes the signature no longer match.
                        string OAuthSignature = string.Format("grant_type=client_credentials&oauth_consumer_key={0}&oauth_nonce={1}&oauth_signature_method=HMAC-SHA256&oauth_timestamp={2}&oauth_version=1.0", client_key.EscapeUriDataStringRfc3986(), nonce, timeSTamp);
                        // The base string is the verb, the encoded URL and the encoded parameter
                        // string joined by '&'. This means the whole parameter string is
                        // percent-encoded a second time.
                        OAuthSignature = "POST&" + url.EscapeUriDataStringRfc3986() + "&" + OAuthSignature.EscapeUriDataStringRfc3986();
                        // The signing key is the encoded secret followed by '&' with nothing after
                        // it, the OAuth 1.0 form when there is no token secret. The HMAC-SHA256
                        // value from HelperMethods.EncryptHmaSha256 is percent-encoded once more
                        // before going into the header.
                        OAuthSignature = HelperMethods.EncryptHmaSha256(client_id.EscapeUriDataStringRfc3986() + "&", OAuthSignature);
                        OAuthSignature = OAuthSignature.EscapeUriDataStringRfc3986();

                        // Set the call to use the Here authorisation method
                        tokenDto.ServerSettings.HeaderFieldValues = string.Format("Authorization=OAuth oauth_consumer_key[--||--]|||{0}||||--||--|oauth_nonce[--||--]|||{1}||||--||--|oauth_signature[--||--]|||{2}||||--||--|oauth_signature_method[--||--]|||HMAC-SHA256||||--||--|oauth_timestamp[--||--]|||{3}||||--||--|oauth_version[--||--]|||1.0|||", client_key, nonce, OAuthSignature, timeSTamp);

                        var sendTask = WebserviceProxy.SendWebservice(tokenDto);

                        if (sendTask.Result.Success)
                        {
                            var apiTokenDto = sendTask.Result.ResultBody.Deserialize<HereWebTokenAuthDto>();
                            // Stored under the single Here key that does not include TokenUser,
                            // which is the key InitTokenAuthentication reads.
                            ClientSettingsHelper.SetString(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "TokenHereCom", apiTokenDto.access_token.Trim());
                            return true;
                        }
                    };
                    break;
                case WebserviceTokenAuth.Zoho:
                    {
                        var clientSecret = dto.ServerSettings.TokenPassword;
                        string code = "";
                        var clientId = dto.ServerSettings.TokenUser;
                        //TokenPassword contains the client secret && the REST API token

                        if (clientSecret.Contains("||"))
                        {
                            // "s1||c2" splits into client secret "s1" and code "c2". Without "||",
                            // the whole value is the secret and the code stays empty.
                            code = clientSecret.Substring(clientSecret.IndexOf("||") + 2);
                            clientSecret = clientSecret.Substring(0, clientSecret.IndexOf("||"));
                        }

                        var url = "https://accounts.zoho.com/oauth/v2/token";

                        var tokenDto = new WebserviceDto();
                        tokenDto.CallCount = dto.CallCount;
                        objectExtensions.Merge(tokenDto.ServerSettings, dto.ServerSettings, new MergeOptionsDto());
                        tokenDto.ServerSettings.HeaderFieldValues = string.Empty;
                        tokenDto.ServerSettings.BodySuccessValue = string.Empty;

                        // Check if we are trying to find a refresh URL or a new token
                        string refreshToken = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "TokenzohoRefreshCom" + clientId, string.Empty);
                        // With a stored refresh token, the refresh grant goes in the URL query and
                        // no body is set here. Otherwise the authorization code is exchanged in
                        // the form body. For TokenUser "id7", the refresh key is
                        // "ZohoTokenzohoRefreshComid7".
                        if (refreshToken != string.Empty)
                        {
                            url = url + "?grant_type=refresh_token&client_id=" + clientId + "&client_secret=" + clientSecret + "&refresh_token=" + refreshToken;
                        }
                        else
                        {
                            tokenDto.Body = "grant_type=authorization_code&client_id=" + clientId + "&client_secret=" + clientSecret + "&code=" + code;
                        }

                        tokenDto.ContentType = "application/x-www-form-urlencoded";
                        tokenDto.ServerSettings.HttpMethod = WebserviceExportMethodTypes.Post;
                        tokenDto.ServerSettings.Url = url;

                        var sendTask = WebserviceProxy.SendWebservice(tokenDto);

                        if (sendTask.Result.Success)
                        {
                            var apiTokenDto = sendTask.Result.ResultBody.Deserialize<ZohoWebTokenAuthDto>();
                            // Saved under the same auth type, "TokenzohoCom" and client id key
                            // that InitTokenAuthentication reads for Zoho.
                            ClientSettingsHelper.SetString(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "TokenzohoCom" + clientId, apiTokenDto.access_token.Trim());

                            // if we are after a new token, save the refresh token if we get one back
                            if (refreshToken == string.Empty)
                            {
                                ClientSettingsHelper.SetString(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "TokenzohoRefreshCom" + clientId, apiTokenDto.refresh_token.Trim());
                            }

                            return true;
                        }
                    };
                    break;
                case WebserviceTokenAuth.Tranzworks:
                    {
                        var userName = dto.ServerSettings.TokenUser;
                        var tokenPassword = dto.ServerSettings.TokenPassword;
                        bool liveTest = false;

                        // A "UAT" prefix on the password selects the UAT instance and is removed,
                        // so "UATs3cr" sends instance "UAT" with secret "s3cr". Any other value
                        // sends "LIVE" with the password unchanged. The prefix test is
                        // case-sensitive.
                        if (tokenPassword.StartsWith("UAT"))
                        {
                            liveTest = true;
                            tokenPassword = tokenPassword.Substring(3);
                        }

                        // The login URL contains "/auth/login", which SendWebservice excludes from
                        // token setup, so this request carries no bearer header.
                        var url = dto.ServerSettings.Url.DomainUrl() + "/auth/login";

                        var tokenDto = new WebserviceDto();
                        tokenDto.CallCount = dto.CallCount;
                        objectExtensions.Merge(tokenDto.ServerSettings, dto.ServerSettings, new MergeOptionsDto());
                        tokenDto.ServerSettings.HeaderFieldValues = string.Empty;
                        tokenDto.ServerSettings.BodySuccessValue = string.Empty;
                        // The JSON body carries instance, key (TokenUser) and secret fields. The
                        // reply's access_token is stored under the TokenTranzworksCom key that
                        // InitTokenAuthentication reads.
                        tokenDto.Body = "{\"instance\":\"" + (liveTest ? "UAT" : "LIVE") + "\",\"key\":\"" + userName + "\",\"secret\":\"" + tokenPassword + "\"}";
                        tokenDto.ContentType = "application/json";
                        tokenDto.ServerSettings.HttpMethod = WebserviceExportMethodTypes.Post;
                        tokenDto.ServerSettings.Url = url;

                        var task = WebserviceProxy.SendWebservice(tokenDto);

                        if (task.Result.Success)
                        {
                            var apiTokenDto = task.Result.ResultBody.Deserialize<TranzworksWebTokenAuthDto>();
                            ClientSettingsHelper.SetString(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "TokenTranzworksCom" + userName, apiTokenDto.access_token.Trim());
                            return true;
                        }
                    };
                    break;
                case WebserviceTokenAuth.GoogleApi:
                    {
                        // The client credentials are the local values here, not settings.
                        // TokenUser is only used to name the stored keys.
                        var client_id = "YOUR_GOOGLE_CLIENT_ID";
                        var client_key = "YOUR_GOOGLE_CLIENT_SECRET";
                        var url = Consts.GoogleApiSettings.GoogleApiAuthUri;

                        var tokenDto = new WebserviceDto();
                        tokenDto.CallCount = dto.CallCount;
                        objectExtensions.Merge(tokenDto.ServerSettings, dto.ServerSettings, new MergeOptionsDto());
                        tokenDto.ServerSettings.HeaderFieldValues = string.Empty;
                        tokenDto.ServerSettings.BodySuccessValue = string.Empty;

                        // Check if we are trying to find a refresh URL or a new token
                        string refreshToken = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "TokenRefresh" + dto.ServerSettings.TokenUser , string.Empty);
                        // With a stored refresh token, the request goes to GoogleApiTokenUri with
                        // the refresh grant in the query. Otherwise GoogleApiAuthUri gets an
                        // authorization_code body whose scope and code are empty.
                        if (refreshToken != string.Empty)
                        {
                            url = Consts.GoogleApiSettings.GoogleApiTokenUri;
                            url = url + "?grant_type=refresh_token&client_id=" + client_id + "&client_secret=" + client_key + "&refresh_token=" + refreshToken;
                        }
                        else
                        {
                            tokenDto.Body = "scope=&grant_type=authorization_code&client_id=" + client_id + "&client_secret=" + client_key + "&code=";
                        }

                        tokenDto.ContentType = "application/x-www-form-urlencoded";
                        tokenDto.ServerSettings.HttpMethod = WebserviceExportMethodTypes.Post;
                        tokenDto.ServerSettings.Url = url;

                        var sendTask = WebserviceProxy.SendWebservice(tokenDto);

                        if (sendTask.Result.Success)
                        {
                            var apiTokenDto = sendTask.Result.ResultBody.Deserialize<ZohoWebTokenAuthDto>();
                            ClientSettingsHelper.SetString(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "Token" + dto.ServerSettings.TokenUser, apiTokenDto.access_token.Trim());

                            // if we are after a new token, save the refresh token if we get one back
                            if (refreshToken == string.Empty && !string.IsNullOrEmpty(apiTokenDto.refresh_token))
                            {
                                ClientSettingsHelper.SetString(Consts.SystemIdClient, webserviceTokenAuth.ToString() + "TokenRefresh" + dto.ServerSettings.TokenUser, apiTokenDto.refresh_token.Trim());
                            }

                            return true;
                        }
                    };
                    break;
            }

            return false;
        }
        // *** End of new authotization protocol


        #region "Border Api"

        /// <summary>
        /// Refresh the courier border token
        /// </summary>
        private static bool BorderTokenRefresh(WebserviceDto dto)
        {
            // Legacy Border refresh, for calls that have no auth type. The live or test key pair
            // is chosen by whether the caller's URL contains the test URL. New tokens go back
            // under the fixed keys that SendWebservice reads for its legacy bearer header. The
            // request goes to the constant base URL plus "/token", not to the caller's host.
            var tokenRefresh = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, "BorderTokenRefresh", string.Empty);
            var url = Consts.BorderApiUrl;

            if (dto.ServerSettings.Url.ToLower().Contains(Consts.BorderTestApiUrl))
            {
                tokenRefresh = ClientSettingsHelper.GetStringOrDefault(Consts.SystemIdClient, "BorderTokenRefresh-TEST", string.Empty);
                url = Consts.BorderTestApiUrl;
            }

            // client_id here is a fixed account value, not a setting.
            var urlParameters = string.Format("grant_type=refresh_token&refresh_token={0}&client_id=api.user@mail.example", tokenRefresh);

            var task = WebserviceProxy.SendWebservice(new WebserviceDto
            {
                ContentType = "application/x-www-form-urlencoded",
                Body = urlParameters,
                ServerSettings =
                {
                    HttpMethod = WebserviceExportMethodTypes.Post,
                    Url = url + "/token"
                }
            });

            // On success the access token is always replaced. The refresh token is replaced only
            // when the reply contains one.
            if (task.Result.Success)
            {
                var apiTokenDto = task.Result.ResultBody.Deserialize<BorderAuthTokenDto>();

                if (dto.ServerSettings.Url.ToLower().Contains(Consts.BorderTestApiUrl))
                {
                    ClientSettingsHelper.SetString(Consts.SystemIdClient, "BorderToken-TEST", apiTokenDto.access_token);
                    if (apiTokenDto.refresh_token != null && apiTokenDto.refresh_token != string.Empty)
                    {
                        ClientSettingsHelper.SetString(Consts.SystemIdClient, "BorderTokenRefresh-TEST", apiTokenDto.refresh_token);
                    }
                }
                else
                {
                    ClientSettingsHelper.SetString(Consts.SystemIdClient, "BorderToken", apiTokenDto.access_token);
                    if (apiTokenDto.refresh_token != null && apiTokenDto.refresh_token != string.Empty)
                    {
                        ClientSettingsHelper.SetString(Consts.SystemIdClient, "BorderTokenRefresh", apiTokenDto.refresh_token);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Obtain a new border token
        /// </summary>
        /// <param name="dto">The call that needs the token</param>
        private static bool BorderTokenObtain(WebserviceDto dto)
        {
            // Password grant with fixed credentials, sent to the live or test base URL chosen the
            // same way as in BorderTokenRefresh.
            var url = Consts.BorderApiUrl;

            if (dto.ServerSettings.Url.ToLower().Contains(Consts.BorderTestApiUrl))
            {
                url = Consts.BorderTestApiUrl;
            }

            // CallCount is copied so this token request cannot start a retry of its own when the
            // caller is on its first attempt.
            var task = WebserviceProxy.SendWebservice(new WebserviceDto
            {
                CallCount = dto.CallCount,
                ContentType = "application/x-www-form-urlencoded",
                Body = "grant_type=password&username=api.user@mail.example&password=YOUR_BORDER_PASSWORD",
                ServerSettings =
                {
                    HttpMethod = WebserviceExportMethodTypes.Post,
                    Url = url + "/token"
                }
            });

            if (task.Result.Success)
            {
                // Both tokens are stored without a check, so a reply with no refresh_token
                // overwrites the stored refresh token.
                var apiTokenDto = task.Result.ResultBody.Deserialize<BorderAuthTokenDto>();

                if (dto.ServerSettings.Url.ToLower().Contains(Consts.BorderTestApiUrl))
                {
                    ClientSettingsHelper.SetString(Consts.SystemIdClient, "BorderToken-TEST", apiTokenDto.access_token);
                    ClientSettingsHelper.SetString(Consts.SystemIdClient, "BorderTokenRefresh-TEST", apiTokenDto.refresh_token);
                }
                else
                {
                    ClientSettingsHelper.SetString(Consts.SystemIdClient, "BorderToken", apiTokenDto.access_token);
                    ClientSettingsHelper.SetString(Consts.SystemIdClient, "BorderTokenRefresh", apiTokenDto.refresh_token);
                }

                return true;
            }

            return false;
        }


        #endregion







        /// <summary>
        /// Writes the webservice call to the sent log
        /// </summary>
        private static void WriteLog(string url, string notes, bool success, string responseBody)
        {
            // The overloads chain from 4 to 5 to 7 arguments, filling missing ids with 0 and the
            // file name with an empty string. Each one checks Consts.IsDortaNixPrintServer itself,
            // so callers do not have to.
            if (Consts.IsDortaNixPrintServer)
            {
                return;
            }

            WriteLog(url, notes, success, responseBody, 0);
        }

        /// <summary>
        /// Writes the webservice call to the sent log
        /// </summary>
        private static void WriteLog(string url, string notes, bool success, string responseBody, long idExportRule)
        {
            if (Consts.IsDortaNixPrintServer)
            {
                return;
            }

            WriteLog(url, notes, success, responseBody, idExportRule, 0, string.Empty);
        }

        /// <summary>
        /// Writes the webservice call to the sent log
        /// </summary>
        private static void WriteLog(string url, string notes, bool success, string responseBody, long idExportRule, long idFileLocation, string remoteFileName)
        {
            // Any failure while building or saving the record is swallowed. Logging therefore
            // never changes the result that SendWebservice returns.
            try
            {
                if (Consts.IsDortaNixPrintServer)
                {
                    return;
                }

                // The log timestamp is taken in UTC at the moment of writing, not when the request
                // was sent.
                var dbLog = new BusinessObjects.WebserviceSentLog
                {
                    WebserviceSentLogDate = DateTime.UtcNow,
                    WebserviceSentNotes = notes,
                    WebserviceSuccess = success,
                    WebserviceUrl = url
                };
                // Ids are only set when positive, so passing 0 leaves the record's own default for
                // those fields. The upload file name is stored only together with a file location
                // id.
                if (idExportRule > 0)
                {
                    dbLog.IdExportRule = idExportRule;
                }
                if (idFileLocation > 0)
                {
                    dbLog.IdFileLocation = idFileLocation;
                    dbLog.WebserviceFileUploadName = remoteFileName;
                }
                // The full response body is stored as given, including error bodies read
                // best-effort on failure.
                dbLog.WebserviceResponse = responseBody;
                dbLog.Save();
            }
            catch { }
        }

    }
}
