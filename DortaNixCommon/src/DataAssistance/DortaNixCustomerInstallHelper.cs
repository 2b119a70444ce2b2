using DataAccess;
using System;
using Newtonsoft.Json;
using BusinessObjects;
using EntitySpaces.Interfaces;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using System.Dynamic;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Provides the credentials for calls to the central DortaNix API, registering the client there
    /// the first time they are needed.
    /// </summary>
    public class DortaNixCustomerInstallHelper
    {
        public static WebserviceServerSettingsDto GetDortaNixWebServiceSettingsDto(long idClient)
        {
            // With no client id, any client that already has a DortaNix number, other than the
            // system client, is used. Only its stored server details are needed, so which one does
            // not matter.
            if (idClient <= 0)
            {
                //take the first client and use it, unimportant which one as we are only remembering the server idclient in each client            
                ClientQuery clientQuery = new ClientQuery();
                clientQuery.Where(clientQuery.ClientUniqueDortaNixNumber.IsNotNull(), clientQuery.ClientUniqueDortaNixNumber.NotEqual(string.Empty), clientQuery.IdClient.NotEqual(Consts.SystemIdClient));
                ClientCollection clientCollection = new ClientCollection();
                clientCollection.Load(clientQuery);

                if (clientCollection.Count > 0)
                {
                    idClient = clientCollection[0].IdClient;
                }
                else
                {
                    return new WebserviceServerSettingsDto(); //empty record so don't break
                }

            }

            var result = new WebserviceServerSettingsDto();
            try
            {
                var tvDto = GetDortaNixCustomerInstallDetailDto(idClient);

                //if we are missing the server id, then create a client account on the server and save it down
                for (int i = 10; tvDto.ServerIdClient <= 0 && i > 0; tvDto = GetDortaNixCustomerInstallDetailDto(idClient), i--)
                {
                    CreateAccountOnServer(idClient);
                }

                if (tvDto.ServerIdClient <= 0)
                {
                    return result; //empty record so don't break
                }

                //now we should have local and server ids
                result.BodySuccessValue = string.Empty; //http 200 is anything returned so ignore the return body value
                // The header is written as "Authorization=<number>|<apikey>" in the name=value
                // form that the webservice settings take.
                result.HeaderFieldValues = String.Format("Authorization={0}|{1}", tvDto.ServerDortaNixNumber, tvDto.ServerApiKey);
                result.Url = Consts.DortaNixApiUrl;
            }
            catch (Exception ex)
            {
                ExceptionExtensions.Log(ex);
            }
            return result;
        }

        public static DortaNixCustomerInstallDetailDto GetDortaNixCustomerInstallDetailDto(long idClient)
        {
            var tvJson = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.DortaNixCustomerInstallDetailDto);

            // No stored settings gives a default DTO, whose ServerIdClient of 0 triggers
            // registration.
            if (tvJson == string.Empty)
            {
                return new DortaNixCustomerInstallDetailDto();
            }
            else
            {
                return tvJson.Deserialize<DortaNixCustomerInstallDetailDto>();
            }
        }

        /// <summary>
        /// Registers the client on the central server. Settings are saved only when a non-empty
        /// DortaNix number comes back, so on any failure the retry loop in the caller calls this
        /// again.
        /// </summary>
        private static void CreateAccountOnServer(long idClient)
        {
            //Creates a client account on the customer DortaNix server
            RequestClientAccountDto request = new RequestClientAccountDto();
            Client client = new Client();
            if (!client.LoadByPrimaryKey(idClient))
            {
                return; //bad client
            }
            request.ClientName = client.ClientName;
            request.EmailAddress = client.ClientEmailAddress;
            // The last number returned by the server is sent along so the server can recognise
            // earlier registrations from this install.
            request.KnownDortaNixNumber = SystemWideSettingsHelper.GetStringOrDefault(SystemWideSettingsNames.KnownDortaNixNumber, string.Empty);
            
            //call DortaNix webservice so we can create an account on their server instance and get the id

            WebserviceServerSettingsDto tvSettings = new WebserviceServerSettingsDto();
            tvSettings.BodySuccessValue = string.Empty; //http 200 is anything returned so ignore the return body value
            tvSettings.HeaderFieldValues = String.Format("Authorization=" + Consts.DortaNixApiSpecialKey); //no key, this is a special creak account call so has a special key
            tvSettings.Url = Consts.DortaNixApiUrl + "/api/CreateAccount";

            var tvResult = Comminucations.WebserviceProxy.SendWebservice(new WebserviceDto()
            {
                ServerSettings = tvSettings,
                Body = request.Serialize()
            });

            // A successful but empty body is treated as a failure because it carries no
            // credentials.
            if (tvResult.Result.Success && tvResult.Result.ResultBody != string.Empty)
            {
                //deserialise the response and remember the server ids
                ResponseClientAccountDto response = tvResult.Result.ResultBody.Deserialize<ResponseClientAccountDto>();
                if (response != null && response.DortaNixNumber != string.Empty)
                {
                    //save it
                    DortaNixCustomerInstallDetailDto installdetail = new DortaNixCustomerInstallDetailDto();
                    installdetail.LocalIdClient = idClient;
                    installdetail.ServerApiKey = response.ApiKey;
                    installdetail.ServerIdClient = response.IdClient;
                    installdetail.ServerDortaNixNumber = response.DortaNixNumber;
                    ClientSettingsHelper.SetString(idClient, ClientSettingsNames.DortaNixCustomerInstallDetailDto, installdetail.Serialize());

                    // Besides the per-client settings, the number is also stored system-wide and
                    // on the client record, which makes this client eligible for the lookup when
                    // idClient is 0.
                    SystemWideSettingsHelper.SetString(SystemWideSettingsNames.KnownDortaNixNumber, response.DortaNixNumber);

                    client = new Client();
                    if (client.LoadByPrimaryKey(idClient))
                    {
                        client.ClientUniqueDortaNixNumber = response.DortaNixNumber;
                        client.Save();
                    }

                }

            }

        }
    }
}
