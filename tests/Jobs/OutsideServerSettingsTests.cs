/*
 * Checks what back-end jobs send to servers on 127.0.0.1. Most tests run BackEnd.exe as a separate
 * process through FromTheStart, with App.config settings aiming an outside address at a LocalHttp
 * or LocalSmtp. They then read the requests, messages, printed output and database rows that
 * result. The FTP, web service and template tests call FtpProxy, WebserviceProxy and
 * MergeDocumentHelper in this process instead. Being in the Database collection, the tests run one
 * after another, and each makes its own clients through JobData, whose names carry a random
 * suffix.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.Comminucations;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using Newtonsoft.Json;
using Xunit;

namespace Backend.Tests.Jobs
{
	/// <summary>
	/// The outside servers the start reaches through its App.config settings (each run of BackEnd.exe on the tests'
	/// database, with the settings given), and the communication rules of merged templates, FTP and web service calls.
	/// </summary>
	[Collection("Database")]
	public class OutsideServerSettingsTests
	{
		public OutsideServerSettingsTests(DatabaseFixture database)
		{
		}

		/// <summary>
		/// Builds one appSettings entry: Setting("EmailUser", "noreply") gives &lt;add
		/// key="EmailUser" value="noreply" /&gt;; key and value go in unescaped, so they must hold
		/// no quotes or ampersands.
		/// </summary>
		private static string Setting(string key, string value)
		{
			return "<add key=\"" + key + "\" value=\"" + value + "\" />";
		}

		/// <summary>
		/// Runs "mono BackEnd.exe job arguments" as a user does (for at most 120 s), from a folder of its own whose
		/// BackEnd.exe.config is the tests' App.config plus the given settings, in the tests' folder (so on the tests'
		/// database); returns what it prints.
		/// </summary>
		internal static string FromTheStart(string settings, string job, params object[] arguments)
		{
			// A folder of its own per run, named by a Guid, keeps each copy of the program and its
			// config apart.
			string bin = AppDomain.CurrentDomain.BaseDirectory, folder = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				File.Copy(Path.Combine(bin, "BackEnd.exe"), Path.Combine(folder, "BackEnd.exe"));
				File.WriteAllText(Path.Combine(folder, "BackEnd.exe.config"), File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace("</appSettings>", settings + "</appSettings>"));
				// Every argument is turned to text by ToString and quoted, with inner quotes
				// backslash-escaped: a long 42 goes as "42", and the quotes inside a JSON argument
				// go as \".
				string line = string.Join(" ", new object[] { Path.Combine(folder, "BackEnd.exe"), job }.Concat(arguments).Select(a => "\"" + a.ToString().Replace("\"", "\\\"") + "\""));
				var start = new ProcessStartInfo("timeout", "120 mono " + line) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Environment.CurrentDirectory };
				// Only the executable is copied, so MONO_PATH points mono at the test output
				// folder for the assemblies it loads.
				start.EnvironmentVariables["MONO_PATH"] = bin;
				// ReadToEnd returns when the program closes standard output, at its exit or when
				// timeout ends it after 120 s; standard error is not captured.
				using (Process program = Process.Start(start))
					return program.StandardOutput.ReadToEnd();
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void PasswordResetFromTheStart_IsMailedFromTheSystemSenderInTheSettings()
		{
			long c = JobData.NewClient("ResetStart").IdClient;
			long idUser = JobData.NewUser(c, "Jo").IdUser;
			using (var sink = new LocalSmtp())
			{
				// An enabled account on the sink's port, with no authentication and no SSL; the
				// map below makes it the client's default.
				var smtp = new ClientEmailSmtp { IdClient = c, ClientEmailSmtpServer = "127.0.0.1", ClientEmailSmtpPort = sink.Port, ClientEmailSmtpReqAuth = false, ClientEmailSmtpSsl = false, ClientEmailSmtpStatus = (int)ClientEmailSmtpStatus.Enabled, ClientEmailSmtpDefaultFromAddress = "desk@reset.test", ClientEmailSmtpDefaultFromDisplayName = "Desk" };
				smtp.Save();
				new ClientEmailSmtpMap { IdClient = c, IdClientEmailSmtp = smtp.IdClientEmailSmtp, ClientEmailSmtpMapStatus = (int)ClientEmailSmtpMapStatus.Enabled, ClientEmailSmtpMapIsDefaultAccount = true, ClientEmailSmtpMapRequestReadReceipt = false, ClientEmailSmtpFromEmailOverride = "", ClientEmailSmtpFromDisplayName = "" }.Save();

				// The job gets an address and the user's id, and the settings give the system
				// sender's user name and domain.
				string output = FromTheStart(Setting("EmailUser", "noreply") + Setting("SystemEmailDomain", "courier.test"), "UserHelper.SendOutPasswordResetEmail", "jo@reset.test", idUser);

				// The job prints true, and exactly one message reached the sink.
				Assert.Equal("true", output.Trim());
				Assert.Single(sink.Messages);
			}
		}

		[Fact]
		public void SmsFromTheStart_GoesToTheGatewayInTheSettingsOnlyWithCredit()
		{
			using (var gateway = new LocalHttp(r => Tuple.Create(200, "OK:51:0.05")))
			{
				long paid = JobData.NewClient("SmsStart").IdClient, broke = JobData.NewClient("SmsStartBroke").IdClient;
				foreach (long c in new[] { paid, broke })
				{
					// Both clients get the SMS framework and their rate rows; only the paid client
					// then gets a credit of 10.
					ClientSettingsHelper.SetBool(c, ClientSettingsNames.EnableSmsFramework, true);
					DortaNixRateHelper.GetClientDortanixRates(c, DateTime.UtcNow.Date);
				}
				DortaNixRateHelper.ApplySmsCredit(paid, 10m);
				string url = Setting("SmsApiUrl1", gateway.Url + "sms.do");

				// One run per client, with the same phone number and message.
				foreach (long c in new[] { paid, broke })
					FromTheStart(url, "SmsProxy.SendSms", JsonConvert.SerializeObject(new SmsNewDataDto { IdClient = c, PhoneNumber = "0400000051", Message = "Your parcel is here" }));

				// The paid client's SMS ends PendingAck and its balance is 10 less one SMS rate;
				// the other client's stays AttemptingSend, and the gateway saw one request in all.
				Assert.Equal((int)SmsSentStatus.PendingAck, JobData.Load<SmsSentCollection>(q => q.Query.Where(q.Query.IdClient == paid)).Single().SmsSentStatus);
				Assert.Equal(10m - Consts.DortaNixDefaultRates.DortanixSmsRate, JobData.Load<DortanixRatesCollection>(q => q.Query.Where(q.Query.IdClient == paid)).Single().DortanixSmsBalance);
				Assert.Equal((int)SmsSentStatus.AttemptingSend, JobData.Load<SmsSentCollection>(q => q.Query.Where(q.Query.IdClient == broke)).Single().SmsSentStatus);
				Assert.Single(gateway.Requests);
			}
		}

		[Fact]
		public void CardPaymentFromTheStart_GoesToTheGatewayInTheSettingsAndPrintsItsDecline()
		{
			// A reply with approved No and responseText Declined, which the run is expected to
			// print as the error note.
			const string declined = "<NABTransactMessage><MessageInfo><messageID>m35</messageID></MessageInfo><Payment><TxnList count=\"1\"><Txn ID=\"1\"><txnID>T-35</txnID>" +
				"<approved>No</approved><responseText>Declined</responseText></Txn></TxnList></Payment></NABTransactMessage>";
			using (var gateway = new LocalHttp(r => Tuple.Create(200, declined)))
			{
				long c = JobData.NewClient("CardStart").IdClient;
				// The merchant config is stored as JSON in the client setting, marked as a test
				// account to go with the NAB_MerchantTestUrl setting given to the run.
				ClientSettingsHelper.SetString(c, ClientSettingsNames.WidgetConQuoteCreatedMerchant_Customer, JsonConvert.SerializeObject(new ClientMerchantConfigDto { MerchantApiType = MerchantApi.NAB, MerchantAccountNumber = "ABC0035", MerchantAccountPwd = "pw", MerchantTestAccount = true }));
				var payment = new MerchantTransactionDto { ValueInCents = 1050m, Currency = CurrencyType.AUD, CardNumber = "4444333322221111", Ccv = "123", ExireDate = new DateTime(2027, 3, 1), OrderNumber = "ORD35S", TransactionUniqueID = "U35S", TransactionType = MerchantTransactionType.Payment };

				string output = FromTheStart(Setting("NAB_MerchantTestUrl", gateway.Url + "xmlapi/payment"), "CreditCardProxy.SendPaymentRequest", c, JsonConvert.SerializeObject(payment));

				// The output is indented JSON, hence the space after each colon; the request body
				// carries the merchant account from the client setting.
				Assert.Contains("\"Result\": false", output);
				Assert.Contains("\"ErrorNote\": \"Declined\"", output);
				Assert.Contains("<merchantID>ABC0035</merchantID>", gateway.Requests.Single().Body);
			}
		}

		[Fact]
		public void PbxSyncFromTheStart_AsksThePlivoAddressInTheSettings()
		{
			// The list the sync receives holds one endpoint, e55.
			const string list = "{\"api_id\":\"a\",\"objects\":[{\"username\":\"start55\",\"alias\":\"Desk\",\"endpoint_id\":\"e55\",\"sip_uri\":\"sip:start55@phone.test\",\"sip_registered\":\"true\"}]}";
			using (var plivo = new LocalHttp(r => Tuple.Create(200, list)))
			{
				long c = JobData.NewClient("PbxStart").IdClient;
				var account = new PbxAccount { IdClient = c, PbxAuthId = "AUTHSTART", PbxAuthToken = "tok", PbxAccountStatus = (int)PbxAccountStatus.Active };
				account.Save();

				// PlivoUrl ends in v1/, and the request is expected at the account's auth id below
				// it.
				FromTheStart(Setting("PlivoUrl", plivo.Url + "v1/"), "PbxHelper.SyncUpEndpoints", c);

				Assert.Equal("/v1/Account/AUTHSTART/Endpoint/", plivo.Requests.Single().PathAndQuery);
				Assert.Equal("e55", JobData.Load<PbxEndpointCollection>(q => q.Query.Where(q.Query.IdPbxAccount == account.IdPbxAccount)).Single().PbxEndpointId);
			}
		}

		[Fact]
		public void UploadAndPushFromTheStart_GoToTheAddressesInTheSettings()
		{
			using (var service = new LocalHttp(r => Tuple.Create(200, "{}")))
			{
				// The S3 address has no trailing slash and the bucket is labels; the push address
				// ends in fcm/send on the same listener.
				string settings = Setting("AwsAmazonServiceUrl", service.Url.TrimEnd('/')) + Setting("AwsAmazonBucketName", "labels") + Setting("AwsAmazonAccessKeyId", "AK") + Setting("AwsAmazonSecretAccessKey", "SK") +
					Setting("GoogleMessageSendUri", service.Url + "fcm/send");
				string file = Path.GetTempFileName();
				File.WriteAllText(file, "label 53");
				// The push signs in with the token kept for the system client (the system user's last client).
				var system = new User();
				system.LoadByPrimaryKey(Consts.SystemIdUser);
				// A null last client falls back to client 0.
				ClientSettingsHelper.SetString(system.UserLastIdClient ?? 0, "GoogleApiToken", "tok53");

				// The two runs go in this order, so requests[0] is the upload and requests[1] is
				// the push.
				FromTheStart(settings, "AwsS3Proxy.UploadFile", file, "in/label53.txt");
				FromTheStart(settings, "FirebasePushNotificationProxy.PushDataToMobile", "device53", "{\"IdConsignment\":\"53\"}");

				File.Delete(file);
				TakenRequest[] requests = service.Requests.ToArray();
				Assert.Equal("PUT /labels/in/label53.txt", requests[0].Method + " " + requests[0].PathAndQuery);
				Assert.Equal("POST /fcm/send", requests[1].Method + " " + requests[1].PathAndQuery);
				Assert.Equal("Bearer tok53", requests[1].Headers["Authorization"]);
				Assert.Contains("\"token\":\"device53\"", requests[1].Body);
			}
		}

		[Fact]
		public void InstallRegistrationFromTheStart_PostsToTheApiInTheSettings()
		{
			using (var api = new LocalHttp(r => Tuple.Create(503, "unavailable")))
			{
				Client client = JobData.NewClient("InstallStart");

				// The address goes without a trailing slash, and the request is expected at
				// /api/CreateAccount below it.
				string output = FromTheStart(Setting("DortaNixApiUrl", api.Url.TrimEnd('/')), "DortaNixCustomerInstallHelper.GetDortaNixWebServiceSettingsDto", client.IdClient);

				TakenRequest request = api.Requests.First();
				Assert.Equal("/api/CreateAccount", request.PathAndQuery);
				Assert.Contains("\"ClientName\":\"" + client.ClientName + "\"", request.Body);
				// Registration failed, so no half-filled settings come back.
				Assert.DoesNotContain(api.Url.TrimEnd('/'), output);
			}
		}

		[Fact]
		public void RemoteFileAlreadyThere_IsSkippedWhenWholeAndSentAgainWhenShort()
		{
			using (var ftp = new LocalFtp("secret"))
			{
				var whole = new FileLocationDto(UserSecurityDto.GetCurrentUser(), "whole52.csv");
				var partial = new FileLocationDto(UserSecurityDto.GetCurrentUser(), "partial52.csv");
				File.WriteAllText(whole.FullPath, "con,qty\r\nC1,2\r\n");
				File.WriteAllText(partial.FullPath, "con,qty\r\nC2,5\r\n");
				// The server already has this file at the same 15 bytes but in upper case, so an
				// unchanged upper-case file after the run shows it was skipped.
				ftp.Files["/in/" + Path.GetFileName(whole.FullPath)] = Encoding.ASCII.GetBytes("CON,QTY\r\nC1,2\r\n");
				// Only 5 of the 15 bytes are on the server, so the file is expected to be sent
				// again in full.
				ftp.Files["/in/" + Path.GetFileName(partial.FullPath)] = Encoding.ASCII.GetBytes("con,q");
				// With SubFolder set to in, the uploads are stored under /in/.
				var dto = new FtpDto { IdClient = JobData.NewClient("FtpResume").IdClient, FtpServerSettings = new FtpServerSettingsDto { Server = "ftp://127.0.0.1/", Port = ftp.Port, Username = "ftpuser", Password = "secret", SubFolder = "in" } };
				dto.FullPathFileList.Add(new FtpFileDto(whole));
				dto.FullPathFileList.Add(new FtpFileDto(partial));

				SendFtpResultDto result = new FtpProxy().SendFtp(dto);

				Assert.Equal(2, result.FilesSucceeded.Count);
				Assert.Equal("CON,QTY\r\nC1,2\r\n", Encoding.ASCII.GetString(ftp.Files["/in/" + Path.GetFileName(whole.FullPath)]));
				Assert.Equal("con,qty\r\nC2,5\r\n", Encoding.ASCII.GetString(ftp.Files["/in/" + Path.GetFileName(partial.FullPath)]));
			}
		}

		[Fact]
		public void TokenRenewalRefused_EndsAsAFailure()
		{
			using (var service = new LocalHttp(r => Tuple.Create(401, "denied")))
			{
				var dto = new WebserviceDto { Body = "{\"con\":\"C53\"}" };
				// Hubbed token authentication with key53 as token user; the last request is
				// expected at /v1/auth/token from the listener's root.
				dto.ServerSettings = new WebserviceServerSettingsDto { Url = service.Url + "parcels", TokenAuthtication = WebserviceTokenAuth.Hubbed.ToString(), TokenUser = "key53" };

				WebserviceResultDto result = WebserviceProxy.SendWebservice(dto).Result;

				Assert.False(result.Success);
				Assert.Equal("/v1/auth/token", service.Requests.Last().PathAndQuery);
				// The send is logged under the service URL with WebserviceSuccess false.
				Assert.False(JobData.Load<WebserviceSentLogCollection>(q => q.Query.Where(q.Query.WebserviceUrl == service.Url + "parcels")).Single().WebserviceSuccess);
			}
		}

		/// <summary>The text body of the e-mail merged from a client's own template "type"TextBody.</summary>
		private static string Merged(string template, Dictionary<string, object> model)
		{
			// A new client on each call, so its Test49TextBody template is the only one of that
			// type.
			long c = JobData.NewClient("Merge").IdClient;
			new MergeDocuments { IdClient = c, MergeDocumentEnabled = true, MergeDocumentType = "Test49TextBody", MergeDocumentText = template }.Save();
			return MergeDocumentHelper.GetMergedEmail("Test49", model, 0, c).BodyText;
		}

		[Fact]
		public void ValidValues_MatchesTheInputTrimmed()
		{
			// " yes " is trimmed and matched regardless of case, so the listed value "Yes" comes
			// back.
			Assert.Equal("Yes", Merged("@Methods.ValidValues(Model.Answer, \"Yes\", \"No\")", new Dictionary<string, object> { ["Answer"] = " yes " }));
		}

		[Fact]
		public void MelterixSummary_DropsTheWholeMinimumChargeBalanceTitle()
		{
			// A price with two active base lines, 2 Pallet and 1 Minimum Charge Balance; the
			// summary keeps only the first, as quantity,title.
			var price = new Price { PriceCreatedDate = DateTime.UtcNow, PriceGrandTotal = 0m };
			price.Save();
			long idPrice = price.IdPrice;
			new PriceDetail { IdPrice = idPrice, PriceDetailStatus = (int)PriceDetailStatus.Active, PriceDetailType = (int)PriceDetailType.Base, PriceDetailTitle = "Pallet", PriceDetailDescriptionQty = 2 }.Save();
			new PriceDetail { IdPrice = idPrice, PriceDetailStatus = (int)PriceDetailStatus.Active, PriceDetailType = (int)PriceDetailType.Base, PriceDetailTitle = "Minimum Charge Balance", PriceDetailDescriptionQty = 1 }.Save();

			Assert.Equal("2,Pallet", Merged("@Methods.PriceDetailTitleSummaryMelterixSpecialV2(Model.IdPrice, 0)", new Dictionary<string, object> { ["IdPrice"] = idPrice }));
		}
	}
}
