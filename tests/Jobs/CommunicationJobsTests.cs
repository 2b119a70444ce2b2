using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.Comminucations;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Dto.PlivoSip;
using DortaNix.Common.Enumerator;
using Mono.Data.Sqlite;
using Xunit;

namespace Backend.Tests.Jobs
{
	/// <summary>E-mail, SMS, FTP, web service calls, cloud printing and PBX calls, each against a listener on 127.0.0.1.</summary>
	[Collection("Database")]
	public class CommunicationJobsTests
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so these static e-mail settings are set
		/// again before each one. The fixture parameter only puts the class on the shared database
		/// and is not used.
		/// </summary>
		public CommunicationJobsTests(DatabaseFixture database)
		{
			// The system sender the code builds from its settings: user "noreply" at the system domain.
			Consts.EmailSettings.EmailUser = "noreply";
			Consts.EmailSettings.SystemEmailDomain = "courier.test";
		}

		/// <summary>
		/// Writes the bytes to the path of a new file-location record for the current user. The id
		/// check confirms that a row exists, which the print tests later compare job rows against.
		/// </summary>
		private static FileLocationDto NewFile(string name, byte[] content)
		{
			var file = new FileLocationDto(UserSecurityDto.GetCurrentUser(), name);
			File.WriteAllBytes(file.FullPath, content);
			Assert.True(file.IdFileLocation > 0);
			return file;
		}

		#region E-mail

		/// <summary>
		/// The server row points at the local sink with no authentication and no SSL, and it is
		/// saved first because the map row needs its IdClientEmailSmtp. The map is the client's
		/// default account with empty overrides, and its id is what EmailDto takes.
		/// </summary>
		private static long NewSmtpMap(long idClient, int port)
		{
			var smtp = new ClientEmailSmtp { IdClient = idClient, ClientEmailSmtpServer = "127.0.0.1", ClientEmailSmtpPort = port, ClientEmailSmtpReqAuth = false, ClientEmailSmtpSsl = false,
				ClientEmailSmtpDefaultFromAddress = "desk@courier.test", ClientEmailSmtpDefaultFromDisplayName = "Desk", ClientEmailSmtpStatus = (int)ClientEmailSmtpStatus.Enabled, ClientEmailSmtpCreatedDate = DateTime.UtcNow };
			smtp.Save();
			var map = new ClientEmailSmtpMap { IdClient = idClient, IdClientEmailSmtp = smtp.IdClientEmailSmtp, ClientEmailSmtpMapStatus = (int)ClientEmailSmtpMapStatus.Enabled,
				ClientEmailSmtpFromEmailOverride = "", ClientEmailSmtpFromDisplayName = "", ClientEmailSmtpMapRequestReadReceipt = false, ClientEmailSmtpMapIsDefaultAccount = true, ClientEmailSmtpMapCreatedDate = DateTime.UtcNow };
			map.Save();
			return map.IdClientEmailSmtpMap;
		}

		/// <summary>
		/// Builds an e-mail with a fixed body and a single recipient. Passing 0 as the map, as the
		/// fallback test does, leaves the e-mail without a client SMTP account.
		/// </summary>
		private static EmailDto NewEmail(long idClient, long idMap, string subject)
		{
			var email = new EmailDto(idMap) { IdClient = idClient, Subject = subject, BodyText = "Your parcel is on its way" };
			email.InsertEmailTo("receiver@example.test");
			return email;
		}

		/// <summary>
		/// Returns the client's newest EmailSent row by descending id, or null when none was
		/// written.
		/// </summary>
		private static EmailSent LastEmail(long idClient)
		{
			var query = new EmailSentQuery();
			query.Where(query.IdClient == idClient);
			query.OrderBy(query.IdEmailSent.Descending);
			var list = new EmailSentCollection();
			list.Load(query);
			return list.FirstOrDefault();
		}

		/// <summary>
		/// "C" is the reply when the e-mail is finished. The test then checks the row's status and
		/// recipient, and that the stored message file behind the row's IdFileLocation exists. It
		/// also checks the one message the sink captured.
		/// </summary>
		[Fact]
		public void SendEmail_ThroughTheClientSmtpServer_DeliversAndMarksSuccess()
		{
			using (var smtp = new LocalSmtp())
			{
				long c = JobData.NewClient("Mail").IdClient;
				long map = NewSmtpMap(c, smtp.Port);

				string sentText = new EmailProxy().SendEmailTest(NewEmail(c, map, "Consignment C50")); bool sent = sentText == "C"; Assert.Equal("C", sentText);

				EmailSent row = LastEmail(c);
				Assert.True(sent);
				Assert.Equal((int)EmailSentStatus.Success, row.EmailSentStatus);
				Assert.Equal("receiver@example.test", row.EmailSentTo);
				Assert.True(File.Exists(new FileLocationDto(UserSecurityDto.GetCurrentUser(), row.IdFileLocation.Value).FullPath));
				string message = smtp.Messages.Single();
				Assert.Contains("Subject: Consignment C50", message);
				Assert.Contains("desk@courier.test", message);
				// Everything after the first blank line is taken as the body, with its line breaks
				// removed, then decoded from base64 as UTF-8. For example, if "\n\n" sits at index
				// 120, the body starts at index 122. This relies on the sink keeping "\n" line
				// ends and on the body being sent base64-encoded.
				string body = message.Substring(message.IndexOf("\n\n") + 2).Replace("\n", "");
				Assert.StartsWith("Your parcel is on its way", Encoding.UTF8.GetString(Convert.FromBase64String(body)));
			}
		}

		/// <summary>
		/// A null BodyHtml next to a text body must not stop the send; the message still goes out
		/// and the row is marked Success.
		/// </summary>
		[Fact]
		public void TextBodyWithANullHtmlBody_IsSentAsText()
		{
			using (var smtp = new LocalSmtp())
			{
				long c = JobData.NewClient("MailNoHtml").IdClient;
				EmailDto email = NewEmail(c, NewSmtpMap(c, smtp.Port), "Text only");
				email.BodyHtml = null;

				Assert.Equal("C", new EmailProxy().SendEmailTest(email));

				Assert.Equal((int)EmailSentStatus.Success, LastEmail(c).EmailSentStatus);
				Assert.Contains("Subject: Text only", smtp.Messages.Single());
			}
		}

		/// <summary>
		/// With no map and an empty subject and body, the call still answers "C" but the row is
		/// FailedDoNotReattempt. So "C" means the e-mail needs no further work, not that it was
		/// delivered.
		/// </summary>
		[Fact]
		public void PlaceholderSubjectAndBodyWithoutAttachment_IsDroppedAsDone()
		{
			long c = JobData.NewClient("MailEmpty").IdClient;
			var email = new EmailDto(0) { IdClient = c, Subject = "", BodyText = "" };
			email.InsertEmailTo("receiver@example.test");

			string result = new EmailProxy().SendEmailTest(email);

			Assert.Equal("C", result);
			Assert.Equal((int)EmailSentStatus.FailedDoNotReattempt, LastEmail(c).EmailSentStatus);
		}

		/// <summary>
		/// The sink answers the sender with a permanent 553 refusal. The row becomes GiveUpTrying,
		/// and the call still reports "C" because nothing is left to retry.
		/// </summary>
		[Fact]
		public void SenderRefusedForGood_GivesUpWithoutRetry()
		{
			using (var smtp = new LocalSmtp("553 5.7.1 Relay access denied"))
			{
				long c = JobData.NewClient("MailRefused").IdClient;

				string result = new EmailProxy().SendEmailTest(NewEmail(c, NewSmtpMap(c, smtp.Port), "Refused"));

				Assert.Equal("C", result);
				Assert.Equal((int)EmailSentStatus.GiveUpTrying, LastEmail(c).EmailSentStatus);
			}
		}

		/// <summary>
		/// Nothing listens on a free port, so the first send fails: the reply is not "C", the row
		/// is Failed, and exactly one log row is written. The test then points the saved server at
		/// a live sink and resends by id. The original subject arriving shows the resend rebuilt
		/// the message from what was stored.
		/// </summary>
		[Fact]
		public void FailedSend_IsLoggedAndResentFromItsStoredEml()
		{
			long c = JobData.NewClient("MailResend").IdClient;
			int port = LocalServer.FreePort();
			long map = NewSmtpMap(c, port);

			string first = new EmailProxy().SendEmailTest(NewEmail(c, map, "Resend me"));

			EmailSent failed = LastEmail(c);
			Assert.NotEqual("C", first);
			Assert.Equal((int)EmailSentStatus.Failed, failed.EmailSentStatus);
			var logs = new EmailSentLogQuery();
			logs.Where(logs.IdEmailSent == failed.IdEmailSent);
			Assert.Equal(1, logs.GetRecordCount());

			using (var smtp = new LocalSmtp())
			{
				// Walks from the sent row up through its map to the server row. Changing that
				// row's port changes where the resend connects.
				ClientEmailSmtp server = failed.UpToClientEmailSmtpMapByIdClientEmailSmtpMap.UpToClientEmailSmtpByIdClientEmailSmtp;
				server.ClientEmailSmtpPort = smtp.Port;
				server.Save();

				Assert.True(new EmailProxy().SendEmail(failed.IdEmailSent));

				Assert.Equal((int)EmailSentStatus.Success, LastEmail(c).EmailSentStatus);
				Assert.Contains("Subject: Resend me", smtp.Messages.Single());
			}
		}

		/// <summary>
		/// With map 0 the send uses the system server from Consts.EmailSettings, which these lines
		/// point at the sink. The static values stay set for tests that run later.
		/// </summary>
		[Fact]
		public void WithoutClientSmtp_UsesTheSystemServerWhichAlwaysAsksForSsl()
		{
			using (var smtp = new LocalSmtp())
			{
				Consts.EmailSettings.SmtpServer = "127.0.0.1";
				Consts.EmailSettings.SmtpPort = smtp.Port;
				long c = JobData.NewClient("MailFallback").IdClient;

				string result = new EmailProxy().SendEmailTest(NewEmail(c, 0, "Fallback"));

				// The sink offers no STARTTLS, so the SSL the fallback always asks for fails the send.
				Assert.True(smtp.Connections >= 1);
				Assert.NotEqual("C", result);
				Assert.Empty(smtp.Messages);
				Assert.Equal((int)EmailSentStatus.Failed, LastEmail(c).EmailSentStatus);
			}
		}

		/// <summary>
		/// Runs "mono BackEnd.exe arguments" as a user does, with the start's own settings (BackEnd.exe.config), on a fresh
		/// database in a new working folder, which it returns.
		/// </summary>
		private static string FromTheStartOnAFreshDatabase(params string[] arguments)
		{
			// A random folder name gives every run its own working folder, and with it its own
			// backend.db and stored files.
			string folder = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// Each argument, the program path included, is wrapped in double quotes, and inner
			// quotes are escaped with a backslash. For example, He"llo becomes "He\"llo".
			string line = string.Join(" ", new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BackEnd.exe") }.Concat(arguments).Select(a => "\"" + a.Replace("\"", "\\\"") + "\""));
			// The timeout command ends mono after 120 seconds if it hangs. Output is redirected
			// and read to the end, which waits until the program closes its output and keeps a
			// full pipe from blocking it.
			using (Process program = Process.Start(new ProcessStartInfo("timeout", "120 mono " + line) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = folder }))
				program.StandardOutput.ReadToEnd();
			return folder;
		}

		[Fact]
		public void WelcomeEmailFromTheStart_IsSavedFromInfoAtTheSystemDomain()
		{
			// Two calls go on one command line, separated by "then". The comms call names its
			// client as "@1.IdClient" rather than a number, since the fresh database's client id
			// is not fixed in advance.
			string folder = FromTheStartOnAFreshDatabase("ClientHelper.AddClient", "0", "Welcome", "welcome@x.test", "0", "false", "then", "DortanixAccountCommsHelper.SendAccountComms", "@1.IdClient", "WelcomeEmail");
			try
			{
				// Reads the program's backend.db directly with Mono's SQLite provider. COUNT(*)
				// comes back as a long, hence the 1L.
				using (var db = new SqliteConnection("Data Source=" + Path.Combine(folder, "backend.db")))
				{
					db.Open();
					Assert.Equal(1L, new SqliteCommand("SELECT COUNT(*) FROM EmailSent", db).ExecuteScalar());
				}
				// The start's SystemEmailDomain is localhost.
				Assert.Contains("From: DortaNix Welcome <info@localhost>", File.ReadAllText(Directory.GetFiles(folder, "*.eml", SearchOption.AllDirectories).Single()));
			}
			finally
			{
				// Runs even when an assertion fails, removing the folder and everything the
				// program wrote in it.
				Directory.Delete(folder, true);
			}
		}

		#endregion

		#region SMS

		/// <summary>
		/// Turns on the client's SMS setting and reads its rates for today before any credit is
		/// applied. Credit is added only when it is not zero, so a zero-credit client has no credit
		/// applied.
		/// </summary>
		private static long NewSmsClient(decimal credit)
		{
			long c = JobData.NewClient("Sms").IdClient;
			ClientSettingsHelper.SetBool(c, ClientSettingsNames.EnableSmsFramework, true);
			DortaNixRateHelper.GetClientDortanixRates(c, DateTime.UtcNow.Date);
			if (credit != 0)
				DortaNixRateHelper.ApplySmsCredit(c, credit);
			return c;
		}

		/// <summary>
		/// Single throws unless the client has exactly one rates row; a null balance reads as 0.
		/// </summary>
		private static decimal SmsBalance(long idClient)
		{
			var rates = new DortanixRatesQuery();
			rates.Where(rates.IdClient == idClient);
			var list = new DortanixRatesCollection();
			list.Load(rates);
			return list.Single().DortanixSmsBalance ?? 0;
		}

		/// <summary>
		/// The gateway always answers "OK:77:0.05". The saved SMS takes 77 as its provider id,
		/// waits in PendingAck, and is charged one unit at the default rate, which also comes off
		/// the balance. The number is sent as the to= value; only its ending is checked, so any
		/// prefix the code adds is left open.
		/// </summary>
		[Fact]
		public void SendSms_PostsToTheGatewayAndChargesTheCredit()
		{
			using (var gateway = new LocalHttp(r => Tuple.Create(200, "OK:77:0.05")))
			{
				Consts.SmsApiUrl1 = gateway.Url + "sms.do";
				long c = NewSmsClient(10m);

				SmsSent sms = SmsProxy.SendSms(new SmsNewDataDto { IdClient = c, IdUser = Consts.SystemIdUser, PhoneNumber = "0400 000 051", Message = "hi" });

				Assert.Equal((int)SmsSentStatus.PendingAck, sms.SmsSentStatus);
				Assert.Equal("77", sms.SmsProviderId);
				Assert.Equal(1m, sms.SmsUnitsCharged);
				Assert.Equal(Consts.DortaNixDefaultRates.DortanixSmsRate, sms.SmsClientCharged);
				Assert.Equal(10m - Consts.DortaNixDefaultRates.DortanixSmsRate, SmsBalance(c));
				TakenRequest request = gateway.Requests.Single();
				Assert.StartsWith("/sms.do?", request.PathAndQuery);
				Assert.Contains("to=" + sms.SmsSentPhone, request.PathAndQuery);
				Assert.EndsWith("400000051", sms.SmsSentPhone);
			}
		}

		/// <summary>
		/// The message sits in the query string. Splitting on '&amp;' finds exactly one part
		/// starting with "message=" only if the ampersand inside the text was percent-encoded. The
		/// decoded value also carries the "\nNo Reply" line the sender adds.
		/// </summary>
		[Fact]
		public void MessageWithAnAmpersand_ReachesTheGatewayWhole()
		{
			using (var gateway = new LocalHttp(r => Tuple.Create(200, "OK:78:0.05")))
			{
				Consts.SmsApiUrl1 = gateway.Url + "sms.do";
				long c = NewSmsClient(10m);

				SmsProxy.SendSms(new SmsNewDataDto { IdClient = c, PhoneNumber = "0400000058", Message = "Tom & Jerry" });

				string query = gateway.Requests.Single().PathAndQuery;
				string message = query.Substring(query.IndexOf('?') + 1).Split('&').Single(p => p.StartsWith("message="));
				Assert.Equal("Tom & Jerry\nNo Reply", Uri.UnescapeDataString(message.Substring("message=".Length)));
			}
		}

		/// <summary>
		/// The expected units follow the third field of the gateway reply: 0.05 gives 1 unit, 0.12
		/// gives 3 and 0.30 gives 6. The balance falls by units times the default SMS rate.
		/// </summary>
		[Theory]
		[InlineData("0.12", 3)]
		[InlineData("0.30", 6)]
		public void UnitsChargedFollowTheGatewayCost(string cost, int units)
		{
			using (var gateway = new LocalHttp(r => Tuple.Create(200, "OK:5:" + cost)))
			{
				Consts.SmsApiUrl1 = gateway.Url + "sms.do";
				long c = NewSmsClient(10m);

				SmsSent sms = SmsProxy.SendSms(new SmsNewDataDto { IdClient = c, PhoneNumber = "0400000052", Message = "long message " + cost });

				Assert.Equal(units, sms.SmsUnitsCharged);
				Assert.Equal(10m - units * Consts.DortaNixDefaultRates.DortanixSmsRate, SmsBalance(c));
			}
		}

		/// <summary>
		/// This client never had the SMS setting turned on. SendSms returns null and the gateway
		/// receives nothing.
		/// </summary>
		[Fact]
		public void SmsModuleOff_SendsNothing()
		{
			using (var gateway = new LocalHttp(r => Tuple.Create(200, "OK:1:0.05")))
			{
				Consts.SmsApiUrl1 = gateway.Url + "sms.do";
				long c = JobData.NewClient("SmsOff").IdClient;

				SmsSent sms = SmsProxy.SendSms(new SmsNewDataDto { IdClient = c, PhoneNumber = "0400000053", Message = "hi" });

				Assert.Null(sms);
				Assert.Empty(gateway.Requests);
			}
		}

		/// <summary>
		/// With no credit, the SMS is still saved, in AttemptingSend. Nothing reaches the gateway,
		/// and one log row with the note "No SMS Credit" explains why.
		/// </summary>
		[Fact]
		public void NoSmsCredit_StoresTheSmsUnsentWithALog()
		{
			using (var gateway = new LocalHttp(r => Tuple.Create(200, "OK:1:0.05")))
			{
				Consts.SmsApiUrl1 = gateway.Url + "sms.do";
				long c = NewSmsClient(0m);

				SmsSent sms = SmsProxy.SendSms(new SmsNewDataDto { IdClient = c, PhoneNumber = "0400000054", Message = "hi" });

				Assert.Equal((int)SmsSentStatus.AttemptingSend, sms.SmsSentStatus);
				Assert.Empty(gateway.Requests);
				var logs = new SmsSentLogQuery();
				logs.Where(logs.IdSmsSent == sms.IdSmsSent, logs.SmsSentLogNote == "No SMS Credit");
				Assert.Equal(1, logs.GetRecordCount());
			}
		}

		/// <summary>
		/// The second identical message to the same number on the same day returns null, and the
		/// gateway sees only the first request.
		/// </summary>
		[Fact]
		public void SameMessageToTheSameNumberWithinADay_IsSentOnce()
		{
			using (var gateway = new LocalHttp(r => Tuple.Create(200, "OK:1:0.05")))
			{
				Consts.SmsApiUrl1 = gateway.Url + "sms.do";
				long c = NewSmsClient(10m);
				var dto = new SmsNewDataDto { IdClient = c, PhoneNumber = "0400000055", Message = "same" };

				SmsProxy.SendSms(dto);
				SmsSent second = SmsProxy.SendSms(new SmsNewDataDto { IdClient = c, PhoneNumber = "0400000055", Message = "same" });

				Assert.Null(second);
				Assert.Single(gateway.Requests);
			}
		}

		/// <summary>
		/// An "ERROR" reply leaves the SMS in AttemptingSend and takes nothing from the balance,
		/// which stays at the 10 that was applied.
		/// </summary>
		[Fact]
		public void GatewayRefusal_LeavesTheSmsUnchargedForARetry()
		{
			using (var gateway = new LocalHttp(r => Tuple.Create(200, "ERROR:101")))
			{
				Consts.SmsApiUrl1 = gateway.Url + "sms.do";
				long c = NewSmsClient(10m);

				SmsSent sms = SmsProxy.SendSms(new SmsNewDataDto { IdClient = c, PhoneNumber = "0400000056", Message = "refused" });

				Assert.Equal((int)SmsSentStatus.AttemptingSend, sms.SmsSentStatus);
				Assert.Equal(10m, SmsBalance(c));
			}
		}

		#endregion

		#region FTP

		/// <summary>
		/// The server address and port are kept apart, and uploads go to the "in" subfolder. Each
		/// file is wrapped in an FtpFileDto.
		/// </summary>
		private static FtpDto NewFtp(long idClient, int port, string password, params FileLocationDto[] files)
		{
			var dto = new FtpDto { IdClient = idClient, FtpServerSettings = new FtpServerSettingsDto { Server = "ftp://127.0.0.1/", Port = port, Username = "ftpuser", Password = password, SubFolder = "in" } };
			foreach (FileLocationDto file in files)
				dto.FullPathFileList.Add(new FtpFileDto(file));
			return dto;
		}

		/// <summary>
		/// Unlike LastEmail, First throws when the client has no FtpSent row.
		/// </summary>
		private static FtpSent LastFtp(long idClient)
		{
			var query = new FtpSentQuery();
			query.Where(query.IdClient == idClient);
			query.OrderBy(query.IdFtpSent.Descending);
			var list = new FtpSentCollection();
			list.Load(query);
			return list.First();
		}

		[Fact]
		public void SendFtp_UploadsTheFileAndMarksItComplete()
		{
			using (var ftp = new LocalFtp("secret"))
			{
				long c = JobData.NewClient("Ftp").IdClient;
				FileLocationDto file = NewFile("manifest52.csv", Encoding.ASCII.GetBytes("con,qty\r\nC1,2\r\n"));

				SendFtpResultDto result = new FtpProxy().SendFtp(NewFtp(c, ftp.Port, "secret", file));

				// The expected name is taken from the file's FullPath, not from the name passed to
				// NewFile. The bytes stored under /in/ must keep their CRLF line ends unchanged.
				Assert.Equal(new[] { Path.GetFileName(file.FullPath) }, result.FilesSucceeded);
				Assert.Equal("con,qty\r\nC1,2\r\n", Encoding.ASCII.GetString(ftp.Files["/in/" + Path.GetFileName(file.FullPath)]));
				FtpSent sent = LastFtp(c);
				Assert.Equal((int)EmailSentStatus.Success, sent.FtpSentStatus);
				var files = new FtpSentFileQuery();
				files.Where(files.IdFtpSent == sent.IdFtpSent, files.FtpSentFileComplete == true);
				Assert.Equal(1, files.GetRecordCount());
			}
		}

		/// <summary>
		/// A wrong password means nothing is stored on the server. The send is marked
		/// FailedDoNotReattempt and exactly one log row is written.
		/// </summary>
		[Fact]
		public void LoginRefused_FailsOnceAndLogs()
		{
			using (var ftp = new LocalFtp("secret"))
			{
				long c = JobData.NewClient("FtpRefused").IdClient;
				FileLocationDto file = NewFile("manifest52b.csv", Encoding.ASCII.GetBytes("x"));

				SendFtpResultDto result = new FtpProxy().SendFtp(NewFtp(c, ftp.Port, "wrong", file));

				Assert.Empty(result.FilesSucceeded);
				Assert.Empty(ftp.Files);
				FtpSent sent = LastFtp(c);
				Assert.Equal((int)EmailSentStatus.FailedDoNotReattempt, sent.FtpSentStatus);
				var logs = new FtpSentLogQuery();
				logs.Where(logs.IdFtpSent == sent.IdFtpSent);
				Assert.Equal(1, logs.GetRecordCount());
			}
		}

		#endregion

		#region Web service calls

		/// <summary>
		/// Rows are matched by URL, so each test gives its calls their own URL, such as "fail500",
		/// to avoid picking up another test's log.
		/// </summary>
		private static WebserviceSentLog LastLog(string url)
		{
			var query = new WebserviceSentLogQuery();
			query.Where(query.WebserviceUrl == url);
			query.OrderBy(query.IdWebserviceSentLog.Descending);
			var list = new WebserviceSentLogCollection();
			list.Load(query);
			return list.FirstOrDefault();
		}

		/// <summary>
		/// HeaderFieldValues holds comma-separated name=value pairs that arrive as request headers.
		/// The reply "OK: 3 rows" holds the success value "OK" and is accepted. .Result blocks
		/// until the call's task finishes.
		/// </summary>
		[Fact]
		public void SendWebservice_PostsBodyAndHeadersAndLogsSuccess()
		{
			using (var service = new LocalHttp(r => Tuple.Create(200, "OK: 3 rows")))
			{
				string url = service.Url + "bookings";
				var dto = new WebserviceDto { Body = "{\"con\":\"C53\"}" };
				dto.ServerSettings = new WebserviceServerSettingsDto { Url = url, BodySuccessValue = "OK", HeaderFieldValues = "X-Key=k1,X-Depot=Melbourne" };

				WebserviceResultDto result = WebserviceProxy.SendWebservice(dto).Result;

				Assert.True(result.Success);
				Assert.Equal("OK: 3 rows", result.ResultBody);
				TakenRequest request = service.Requests.Single();
				Assert.Equal("POST", request.Method);
				Assert.Equal("{\"con\":\"C53\"}", request.Body);
				Assert.Equal("k1", request.Headers["X-Key"]);
				Assert.Equal("Melbourne", request.Headers["X-Depot"]);
				Assert.True(LastLog(url).WebserviceSuccess);
			}
		}

		/// <summary>
		/// A 200 whose body lacks "OK" and a 500 both count as failures. In each case the returned
		/// body is kept on the result and on the log row.
		/// </summary>
		[Theory]
		[InlineData(200, "REJECTED")]
		[InlineData(500, "server down")]
		public void UnexpectedBodyOrStatus_FailsAndLogsTheAnswer(int status, string body)
		{
			using (var service = new LocalHttp(r => Tuple.Create(status, body)))
			{
				string url = service.Url + "fail" + status;
				var dto = new WebserviceDto { Body = "x" };
				dto.ServerSettings = new WebserviceServerSettingsDto { Url = url, BodySuccessValue = "OK" };

				WebserviceResultDto result = WebserviceProxy.SendWebservice(dto).Result;

				Assert.False(result.Success);
				Assert.Equal(body, result.ResultBody);
				WebserviceSentLog log = LastLog(url);
				Assert.False(log.WebserviceSuccess);
				Assert.Equal(body, log.WebserviceResponse);
			}
		}

		/// <summary>
		/// For a GET with WebRequestQueryString set, the body is placed after '?' in the address
		/// instead of being sent as content.
		/// </summary>
		[Fact]
		public void GetWithQueryStringBody_PutsTheBodyInTheAddress()
		{
			using (var service = new LocalHttp(r => Tuple.Create(200, "[]")))
			{
				var dto = new WebserviceDto { Body = "postcode=3000" };
				dto.ServerSettings = new WebserviceServerSettingsDto { Url = service.Url + "suburbs", HttpMethod = WebserviceExportMethodTypes.Get, WebRequestQueryString = true };

				Assert.True(WebserviceProxy.SendWebservice(dto).Result.Success);

				TakenRequest request = service.Requests.Single();
				Assert.Equal("GET", request.Method);
				Assert.Equal("/suburbs?postcode=3000", request.PathAndQuery);
			}
		}

		/// <summary>
		/// The listener returns a bearer token in responseMessage at the token path. Any other path
		/// is accepted only with that token, and everything else gets a 401. A fresh GUID in
		/// TokenUser means no token stored from an earlier run applies. So the expected order is: a
		/// first refused call, a sign-in, and a resend. The call goes through Program.Run with JSON
		/// arguments.
		/// </summary>
		[Fact]
		public void HubbedSignInWithASuccessValue_StoresTheTokenAndResends()
		{
			using (var service = new LocalHttp(r => r.PathAndQuery == "/v1/auth/token" ? Tuple.Create(200, "{\"responseMessage\":\"Bearer tok53\"}")
				: r.Headers["Authorization"] == "Bearer tok53" ? Tuple.Create(200, "OK: booked") : Tuple.Create(401, "denied")))
			{
				string rule = "{\"Url\":\"" + service.Url + "parcels\",\"BodySuccessValue\":\"OK\",\"TokenAuthtication\":\"Hubbed\",\"TokenUser\":\"key" + Guid.NewGuid().ToString("N") + "\"}";

				var result = (WebserviceResultDto)BackEnd.Program.Run("WebserviceProxy.SendWebservice", "{\"Body\":\"x\",\"ServerSettings\":" + rule + "}");

				Assert.True(result.Success);
				Assert.Equal(new[] { "/parcels", "/v1/auth/token", "/parcels" }, service.Requests.Select(r => r.PathAndQuery));
			}
		}

		#endregion

		#region Cloud printing

		/// <summary>
		/// Adds one paragraph per page, starting a new page before every page after the first.
		/// Close finishes writing the PDF into the stream, so ToArray must come after it.
		/// </summary>
		private static byte[] Pdf(int pages)
		{
			using (var stream = new MemoryStream())
			{
				var document = new iTextSharp.text.Document();
				iTextSharp.text.pdf.PdfWriter.GetInstance(document, stream);
				document.Open();
				for (int i = 1; i <= pages; i++)
				{
					if (i > 1) document.NewPage();
					document.Add(new iTextSharp.text.Paragraph("Label " + i));
				}
				document.Close();
				return stream.ToArray();
			}
		}

		private static long NewPrinter(long idClient, CloudPrinterType type)
		{
			var printer = new CloudPrinter { IdClient = idClient, CloudPrinterType = (int)type, CloudPrinterStatus = (int)CloudPrinterStatus.Active, CloudPrinterName = "Dock 1", CloudPrinterCreatedDate = DateTime.UtcNow };
			printer.Save();
			return printer.IdCloudPrinter;
		}

		private static CloudPrintJobCollection Jobs(long idPrinter)
		{
			var query = new CloudPrintJobQuery();
			query.Where(query.IdCloudPrinter == idPrinter);
			var list = new CloudPrintJobCollection();
			list.Load(query);
			return list;
		}

		/// <summary>
		/// Asking for two copies queues two job rows, both pending for the print server and both
		/// pointing at the same file.
		/// </summary>
		[Fact]
		public void SendPrintJob_QueuesOneJobPerCopyForThePrintServer()
		{
			long printer = NewPrinter(JobData.NewClient("Print").IdClient, CloudPrinterType.DortaNixClient);
			FileLocationDto pdf = NewFile("label54.pdf", Pdf(1));

			bool queued = CloudPrinterHelper.SendPrintJob(printer, pdf, 2);

			CloudPrintJobCollection jobs = Jobs(printer);
			Assert.True(queued);
			Assert.Equal(2, jobs.Count);
			Assert.All(jobs, j => Assert.Equal((int)CloudPrintJobStatus.PendingDortaNixPrintServer, j.CloudPrintJobStatus));
			Assert.All(jobs, j => Assert.Equal(pdf.IdFileLocation, j.IdFileLocation));
		}

		/// <summary>
		/// A 12-page PDF becomes jobs whose own files hold 9 and 3 pages: a full batch of nine and
		/// the pages left over. The counts are sorted so the order the jobs were written in does
		/// not matter.
		/// </summary>
		[Fact]
		public void PdfOverNinePages_IsSplitIntoBatches()
		{
			long printer = NewPrinter(JobData.NewClient("PrintLong").IdClient, CloudPrinterType.DortaNixClient);
			FileLocationDto pdf = NewFile("labels54.pdf", Pdf(12));

			Assert.True(CloudPrinterHelper.SendPrintJob(printer, pdf));

			var pages = Jobs(printer).Select(j => new iTextSharp.text.pdf.PdfReader(new FileLocationDto(UserSecurityDto.GetCurrentUser(), j.IdFileLocation.Value).FullPath).NumberOfPages).OrderBy(n => n);
			Assert.Equal(new[] { 3, 9 }, pages);
		}

		/// <summary>
		/// A .txt file is refused with false, and no job row is written.
		/// </summary>
		[Fact]
		public void NonPdfFile_IsRefused()
		{
			long printer = NewPrinter(JobData.NewClient("PrintTxt").IdClient, CloudPrinterType.DortaNixClient);

			Assert.False(CloudPrinterHelper.SendPrintJob(printer, NewFile("label54.txt", Encoding.ASCII.GetBytes("x")), 1));
			Assert.Empty(Jobs(printer));
		}

		/// <summary>
		/// An unknown remote id gives the key "0" and the value 0 rather than null.
		/// </summary>
		[Fact]
		public void GetCloudPrinterDortaNixId_UnknownRemoteId_IsNotFound()
		{
			KeyValueLongDto printer = CloudPrinterHelper.GetCloudPrinterDortaNixId(Guid.NewGuid().ToString());

			Assert.Equal("0", printer.Key);
			Assert.Equal(0, printer.Value);
		}

		#endregion

		#region PBX calls

		private static PbxAccount NewPbxAccount(long idClient, string authId)
		{
			var account = new PbxAccount { IdClient = idClient, PbxAuthId = authId, PbxAuthToken = "tok", PbxAccountStatus = (int)PbxAccountStatus.Active };
			account.Save();
			return account;
		}

		/// <summary>
		/// Endpoints start registered, with a SIP URL built from the user name.
		/// </summary>
		private static PbxEndpoint NewEndpoint(PbxAccount account, string user)
		{
			var endpoint = new PbxEndpoint { IdPbxAccount = account.IdPbxAccount, IdClient = account.IdClient, PbxEndpointUser = user, PbxEndpointSipUrl = "sip:" + user + "@phone.test", PbxEndpointStatus = (int)PbxEndpointStatus.registered };
			endpoint.Save();
			return endpoint;
		}

		/// <summary>
		/// Loads the endpoint fresh by id, so assertions see the status PbxHelper wrote to the
		/// database, not a stale object.
		/// </summary>
		private static PbxEndpoint Endpoint(long id)
		{
			var endpoint = new PbxEndpoint();
			endpoint.LoadByPrimaryKey(id);
			return endpoint;
		}

		/// <summary>
		/// The request's text values, such as "in-progress" and "inbound", are stored as enum
		/// values, and SessionStart is parsed into PbxCallStart. The account's auth id then leads
		/// back to its client.
		/// </summary>
		[Fact]
		public void CreatePbxCall_RecordsTheCallInProgress()
		{
			PbxAccount account = NewPbxAccount(JobData.NewClient("Pbx").IdClient, "AUTH55");

			PbxHelper.CreatePbxCall(new PbxPlivoXmlRequestDto { CallUUID = "u55", CallStatus = "in-progress", Direction = "inbound", From = "61390000000", To = "61390000001", CallerName = "Bob", SessionStart = "2024-05-01 10:20:30" }, account.IdPbxAccount);

			PbxCall call = PbxHelper.GetCallByUuid("u55");
			Assert.Equal(account.IdPbxAccount, call.IdPbxAccount);
			Assert.Equal((int)PbxCallStatus.inprogress, call.PbxCallStatus);
			Assert.Equal((int)PbxCallDirection.inbound, call.PbxCallDirection);
			Assert.Equal("61390000000", call.PbxCallFrom);
			Assert.Equal(new DateTime(2024, 5, 1, 10, 20, 30), call.PbxCallStart);
			Assert.Equal(account.IdClient, PbxHelper.GetIdClientPbxAccountNumber("AUTH55"));
		}

		/// <summary>
		/// Adding the account id to the endpoint user names keeps them distinct from other runs.
		/// The first transfer update puts the call on the first handset. TransferPbxCall sets the
		/// target whose SIP URL GetSipTransferPbxCall returns, and the second update moves the leg,
		/// freeing the first handset. Hanging up completes the call and frees both handsets.
		/// </summary>
		[Fact]
		public void TransferThenHangup_MovesTheLegAndFreesTheHandsets()
		{
			PbxAccount account = NewPbxAccount(JobData.NewClient("PbxTransfer").IdClient, "AUTH55T");
			PbxEndpoint first = NewEndpoint(account, "desk1-" + account.IdPbxAccount), second = NewEndpoint(account, "desk2-" + account.IdPbxAccount);
			PbxHelper.CreatePbxCall(new PbxPlivoXmlRequestDto { CallUUID = "u55t", CallStatus = "ringing", Direction = "inbound", From = "1", To = "2" }, account.IdPbxAccount);
			PbxCall call = PbxHelper.GetCallByUuid("u55t");

			PbxHelper.UpdatePbxCallTransfer(call, first.IdPbxEndpoint);
			Assert.Equal((int)PbxEndpointCallStatus.incall, Endpoint(first.IdPbxEndpoint).PbxEndpointCallStatus);
			Assert.Equal(call.IdPbxCall, PbxHelper.GetActiveCallForEndpoint(first.IdPbxEndpoint).IdPbxCall);

			PbxHelper.TransferPbxCall(call, second.IdPbxEndpoint);
			Assert.Equal(second.PbxEndpointSipUrl, PbxHelper.GetSipTransferPbxCall(call));
			PbxHelper.UpdatePbxCallTransfer(call, second.IdPbxEndpoint);
			Assert.Null(PbxHelper.GetActiveCallForEndpoint(first.IdPbxEndpoint));
			Assert.Equal(call.IdPbxCall, PbxHelper.GetActiveCallForEndpoint(second.IdPbxEndpoint).IdPbxCall);
			Assert.Equal((int)PbxEndpointCallStatus.available, Endpoint(first.IdPbxEndpoint).PbxEndpointCallStatus);
			Assert.Equal((int)PbxEndpointCallStatus.incall, Endpoint(second.IdPbxEndpoint).PbxEndpointCallStatus);

			PbxHelper.UpdatePbxCallHangup(call);
			Assert.Equal((int)PbxCallStatus.completed, PbxHelper.GetCallByUuid("u55t").PbxCallStatus);
			Assert.Null(PbxHelper.GetActiveCallForEndpoint(second.IdPbxEndpoint));
			Assert.Equal((int)PbxEndpointCallStatus.available, Endpoint(first.IdPbxEndpoint).PbxEndpointCallStatus);
			Assert.Equal((int)PbxEndpointCallStatus.available, Endpoint(second.IdPbxEndpoint).PbxEndpointCallStatus);
		}

		/// <summary>
		/// The provider lists two endpoints, one matching an existing user. Syncing twice must
		/// still leave exactly two rows. "true" and "false" in sip_registered map to registered and
		/// unregistered, and the new endpoint takes the account's client id.
		/// </summary>
		[Fact]
		public void SyncUpEndpoints_ReadsTheProviderListIntoEndpoints()
		{
			const string list = "{\"api_id\":\"a\",\"objects\":[{\"username\":\"anna55\",\"alias\":\"Anna\",\"endpoint_id\":\"e1\",\"sip_uri\":\"sip:anna55@phone.test\",\"sip_registered\":\"true\"}," +
				"{\"username\":\"ben55\",\"alias\":\"Ben\",\"endpoint_id\":\"e2\",\"sip_uri\":\"sip:ben55@phone.test\",\"sip_registered\":\"false\"}]}";
			using (var plivo = new LocalHttp(r => Tuple.Create(200, list)))
			{
				Consts.PlivoUrl = plivo.Url + "v1/";
				long c = JobData.NewClient("PbxSync").IdClient;
				PbxAccount account = NewPbxAccount(c, "AUTH55S");
				NewEndpoint(account, "anna55");

				PbxHelper.SyncUpEndpoints(c);
				PbxHelper.SyncUpEndpoints(c);

				var query = new PbxEndpointQuery();
				query.Where(query.IdPbxAccount == account.IdPbxAccount);
				query.OrderBy(query.PbxEndpointUser.Ascending);
				var endpoints = new PbxEndpointCollection();
				endpoints.Load(query);
				Assert.Equal(new[] { "anna55", "ben55" }, endpoints.Select(e => e.PbxEndpointUser));
				Assert.Equal("e1", endpoints[0].PbxEndpointId);
				Assert.Equal((int)PbxEndpointStatus.registered, endpoints[0].PbxEndpointStatus);
				Assert.Equal((int)PbxEndpointStatus.unregistered, endpoints[1].PbxEndpointStatus);
				Assert.Equal(c, endpoints[1].IdClient);
				// The list is fetched under the account's auth id, using HTTP Basic authentication
				// of authId:token in base64.
				TakenRequest request = plivo.Requests.First();
				Assert.Equal("/v1/Account/AUTH55S/Endpoint/", request.PathAndQuery);
				Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("AUTH55S:tok")), request.Headers["Authorization"]);
			}
		}

		#endregion
	}
}
