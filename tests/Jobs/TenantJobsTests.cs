/*
 * Exercises the tenant helpers against the shared test database: ClientHelper, AgentHelper,
 * UserHelper, SecurityHelper, SuburbHelper, AddressPointHelper and ZoneHelper. Every test creates
 * its own client through JobData or PlatformJobsTests. It seeds only the rows it needs, such as
 * suburbs, ASP.NET users, zones or SMTP accounts, using the small builders at the top of each
 * region, and reads results back through queries. The password-reset tests swap the static system
 * mail settings for a single call and restore them in a finally block; mail is collected by a
 * LocalSmtp listener. The access-right tests run inside AsLinkedUser, so security lookups resolve
 * against that user's role.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Tools.Maps;
using Newtonsoft.Json;
using Xunit;
using SecurityValue = DortaNix.Common.Enumerator.SecurityValue;

namespace Backend.Tests.Jobs
{
	/// <summary>Tenant jobs: clients and links, users, access rights, document numbers, localities and address book, zones.</summary>
	[Collection("Database")]
	public class TenantJobsTests
	{
		public TenantJobsTests(DatabaseFixture database)
		{
		}

		/// <summary>
		/// Saves an active suburb, optionally limited to one client, and returns the id filled in
		/// by Save.
		/// </summary>
		private static long NewSuburb(string name, string postcode, string state, long? limitIdClient = null)
		{
			var suburb = new Suburbs { Suburb = name, Postcode = postcode, State = state, SuburbActive = true, LimitIdClient = limitIdClient };
			suburb.Save();
			return suburb.IdSuburb;
		}

		private static long NewAspUser(string userName)
		{
			// The AspNetUsers row must exist first, because AddUser is given its id. The method
			// returns the IdUser of the User that AddUser makes.
			string id = Guid.NewGuid().ToString();
			new AspNetUsers { Id = id, UserName = userName }.Save();
			return new UserHelper().AddUser(id, userName).IdUser;
		}

		#region Clients and links

		[Fact]
		public void AddClient_SignsUpATrialClientWithItsModulesDefaultsAndFirstUser()
		{
			long idUser = NewAspUser("owner@acme.test");

			// Leading and trailing spaces are trimmed from the name. The second client has no
			// owner (0) and also starts with "Acme", which is what the short-name check below
			// compares.
			Client client = new ClientHelper().AddClient(0, " Acme Freight ", "a@x.test", idUser, false);
			Client second = new ClientHelper().AddClient(0, "Acme Logistics", "b@x.test", 0, false);

			Assert.Equal("Acme Freight", client.ClientName);
			Assert.Equal((int)ClientSystemStatus.Trial, client.ClientSystemStatus);
			// The trial runs two months from now; the lower bound allows five minutes between
			// AddClient and this line.
			Assert.InRange(client.ClientDortanixTrialDateTo.Value, DateTime.UtcNow.AddMonths(2).AddMinutes(-5), DateTime.UtcNow.AddMonths(2));
			Assert.Equal(4, client.ClientUniquePrefix.Length);
			Assert.StartsWith("Acme", client.ClientShortName);
			Assert.NotEqual(client.ClientShortName, second.ClientShortName);
			Assert.True(GeneralHelper.PriceModuleModuleEnabled(client.IdClient));
			Assert.True(GeneralHelper.SmsFrameworkEnabled(client.IdClient));
			// A new trial client gets this barcode format and an SMS balance of 5 on today's
			// rates.
			Assert.Equal("[number][index:3]", ClientSettingsHelper.GetString(client.IdClient, ClientSettingsNames.ClientDefaultBarcodeFormat));
			Assert.Equal(5m, DortaNixRateHelper.GetClientDortanixRates(client.IdClient, DateTime.UtcNow.Date).DortanixSmsBalance);
			var roles = new SecurityRoleQuery();
			// Exactly one SuperAdmin role is created for the client, and the owning user gets one
			// active UserClient link.
			roles.Where(roles.IdClient == client.IdClient, roles.SecurityRoleName == SystemSecurityRoles.SuperAdmin.ToString());
			Assert.Equal(1, roles.GetRecordCount());
			var link = new UserClientQuery();
			link.Where(link.IdClient == client.IdClient, link.IdUser == idUser, link.Status == (int)UserClientStatus.Active);
			Assert.Equal(1, link.GetRecordCount());
		}

		[Fact]
		public void AddClient_CardFileOnlyGetsNoTrialNorModules()
		{
			// With the card-file-only flag set, there is no trial end date and the price module
			// stays off.
			Client client = new ClientHelper().AddClient(0, "Card File Co", "c@x.test", 0, true);

			Assert.Equal((int)ClientSystemStatus.CardFileOnly, client.ClientSystemStatus);
			Assert.Null(client.ClientDortanixTrialDateTo);
			Assert.False(GeneralHelper.PriceModuleModuleEnabled(client.IdClient));
		}

		[Fact]
		public void CreateClientLink_ReusesAndReactivatesTheExistingLink()
		{
			long idClient = JobData.NewClient("Link Owner", true).IdClient, customer = JobData.NewClient("Link Customer", true).IdClient;
			var helper = new ClientHelper();

			long idMap = helper.CreateClientLink(idClient, customer, CustomerClientMapStatus.Active, 1, 0);
			var map = new CustomerClientMap();
			map.LoadByPrimaryKey(idMap);
			// Cancels the link directly in the table, so the next CreateClientLink call finds an
			// existing, inactive row.
			map.Status = (int)CustomerClientMapStatus.Cancelled;
			map.Save();
			long again = helper.CreateClientLink(idClient, customer, CustomerClientMapStatus.Active, 1, 0);

			map.LoadByPrimaryKey(idMap);
			// The second call returns the same map id, and the row is active again rather than
			// duplicated.
			Assert.Equal(idMap, again);
			Assert.Equal((int)CustomerClientMapStatus.Active, map.Status);
			Assert.True(helper.IsClientLinkedToCustomerIdClient(idClient, customer));
		}

		[Fact]
		public void GetClientContact_AccountsRequestWithOnlyAGeneralContact_GetsThatContact()
		{
			long idClient = JobData.NewClient("Contact Owner").IdClient;
			var general = new ClientContact { IdClient = idClient, ClientContactType = ClientContactType.General.ToInt(), ClientContactStatus = ClientContactStatus.Active.ToInt(), ClientContactEmail = "office@example.test", ClientContactCreated = DateTime.UtcNow };
			general.Save();

			// An AccountsPayable request for a client that has only a General contact falls back
			// to that contact.
			ClientContact contact = ClientContactHelper.GetClientContact(idClient, idClient, ClientContactType.AccountsPayable);

			Assert.NotNull(contact);
			Assert.Equal(general.IdClientContact, contact.IdClientContact);
			Assert.Equal("office@example.test", contact.ClientContactEmail);
		}

		[Fact]
		public void CreateAgentLink_LinksTheAgentOnce()
		{
			long idClient = JobData.NewClient("Agent Owner", true).IdClient, agent = JobData.NewClient("Agent Carrier", true).IdClient;
			var helper = new AgentHelper();

			long idMap = helper.CreateAgentLink(idClient, agent, AgentClientMapStatus.Active, 1, 0);

			Assert.True(idMap > 0);
			// A repeated call returns the same map id. The link runs one way only: the agent is
			// not linked back to the owner.
			Assert.Equal(idMap, helper.CreateAgentLink(idClient, agent, AgentClientMapStatus.Active, 1, 0));
			Assert.True(helper.IsClientLinkedToAgentIdClient(idClient, agent));
			Assert.False(helper.IsClientLinkedToAgentIdClient(agent, idClient));
		}

		[Fact]
		public void AgentLookups_CalledAgainWithOtherArguments_FollowTheNewArguments()
		{
			long idClient = JobData.NewClient("Agent Lookup Owner", true).IdClient;
			long first = JobData.NewClient("Agent Lookup One", true).IdClient, second = JobData.NewClient("Agent Lookup Two", true).IdClient;
			new AgentHelper().CreateAgentLink(idClient, first, AgentClientMapStatus.Active, 1, 0);
			new AgentHelper().CreateAgentLink(idClient, second, AgentClientMapStatus.Active, 1, 0);

			// Two agents are listed. Passing true adds an entry keyed 0, and a one-id list cuts
			// the result to one. Each call follows its own arguments even though the earlier calls
			// ran first.
			Assert.Equal(2, AgentHelper.GetClientAgentLookupIdAsKey(idClient, 1, new List<long>(), false).Count);
			Assert.True(AgentHelper.GetClientAgentLookupIdAsKey(idClient, 1, new List<long>(), true).ContainsKey(0));
			Assert.Single(AgentHelper.GetClientAgentLookupIdAsKey(idClient, 1, new List<long> { first }, false));
			Assert.Equal(2, AgentHelper.GetClientAgentLookupNameAsKey(idClient, 1, new List<long>(), false).Count);
			Assert.True(AgentHelper.GetClientAgentLookupNameAsKey(idClient, 1, new List<long>(), true).ContainsKey(0));
			Assert.Equal(2, AgentHelper.GetClientAgentCount(idClient, 1, new List<long>()));
			Assert.Equal(1, AgentHelper.GetClientAgentCount(idClient, 1, new List<long> { first }));
		}

		#endregion

		#region Users

		[Fact]
		public void AddUser_CreatesTheUserOnceAndMapsItToAClientWithItsRole()
		{
			long idClient = JobData.NewClient("User Test", true).IdClient;
			string aspId = Guid.NewGuid().ToString();
			new AspNetUsers { Id = aspId, UserName = "jane@user.test" }.Save();

			// The second AddUser with the same ASP.NET id returns the existing user. An id with no
			// AspNetUsers row yields null.
			User user = new UserHelper().AddUser(aspId, "jane@user.test");
			User same = new UserHelper().AddUser(aspId, "jane@user.test");
			UserClient link = UserHelper.AddUserClientMapping(new AddUserClientMappingDto { IdClient = idClient, IdUser = user.IdUser, CreatedBy = "test", DefaultSecurityGroupName = SystemSecurityRoles.SuperAdmin.ToString(), CreatedByIdUser = 1 });

			Assert.Equal("jane", user.UserFirstName);
			Assert.Equal((int)UserStatus.Pending, user.UserStatus);
			Assert.Equal(user.IdUser, same.IdUser);
			Assert.Null(new UserHelper().AddUser(Guid.NewGuid().ToString()));
			Assert.Equal((int)UserClientStatus.Active, link.Status);
			Assert.True(SecurityHelper.UserInSuperAdminGroup(idClient, link.IdUserClient));
		}

		[Fact]
		public void EmployeeLookup_HasTheEmptyRowOnlyWhenAskedEvenWhenCached()
		{
			long idClient = JobData.NewClient("Lookup Test", true).IdClient;
			JobData.NewUser(idClient, "Lookup");

			// The with-empty call runs first, so the second call must not get back the first
			// call's result with its 0 row.
			Dictionary<object, string> withEmpty = UserHelper.GetClientEmployeeLookupNameAsKey(idClient, true);
			Dictionary<object, string> without = UserHelper.GetClientEmployeeLookupNameAsKey(idClient, false);

			Assert.True(withEmpty.ContainsKey(0));
			Assert.False(without.ContainsKey(0));
		}

		[Fact]
		public void AddUserCustomerClientMapping_NeedsTheCustomerLink()
		{
			long idClient = JobData.NewClient("Portal Owner", true).IdClient, customer = JobData.NewClient("Portal Customer", true).IdClient;
			long idUser = NewAspUser("portal@user.test");
			var dto = new AddUserClientMappingDto { IdClient = idClient, IdUser = idUser, CustomerIdClient = customer, CreatedBy = "test", DefaultSecurityGroupName = SystemSecurityRoles.Customer.ToString(), CreatedByIdUser = 1 };

			// Without a customer link the mapping is refused (false). After CreateClientLink, the
			// same DTO succeeds.
			bool unlinked = UserHelper.AddUserCustomerClientMapping(dto);
			new ClientHelper().CreateClientLink(idClient, customer, CustomerClientMapStatus.Active, 1, 0);
			bool linked = UserHelper.AddUserCustomerClientMapping(dto);

			Assert.False(unlinked);
			Assert.True(linked);
			var login = new CustomerClientLoginMapQuery();
			var link = new UserClientQuery();
			link.Select(link.IdUserClient).Where(link.IdUser == idUser, link.IdClient == idClient);
			// Counts login-map rows whose IdUserClient belongs to this user and client, through a
			// subquery on UserClient.
			login.Where(login.IdUserClient.In(link));
			Assert.Equal(1, login.GetRecordCount());
		}


		/// <summary>The text body of a mail message, decoded when the message carries it in base64.</summary>
		private static string BodyOf(string message)
		{
			// Headers end at the first blank line ("\n\n"), and everything after it is the body; a
			// message without one gives an empty body. If the message mentions base64 anywhere,
			// the body's line breaks are removed and it is decoded as UTF-8.
			int start = message.IndexOf("\n\n", StringComparison.Ordinal);
			string body = start < 0 ? string.Empty : message.Substring(start + 2);
			return message.Contains("Content-Transfer-Encoding: base64") ? System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(body.Replace("\n", ""))) : body;
		}

		/// <summary>A user of the client, whose reset mail merges the shared PasswordResetEmail templates of db/seed.sql.</summary>
		private static long NewResetUser(long idClient)
		{
			// The client id in the user name keeps each reset user's name distinct.
			long idUser = NewAspUser("reset" + idClient + "@user.test");
			UserHelper.AddUserClientMapping(new AddUserClientMappingDto { IdClient = idClient, IdUser = idUser, CreatedBy = "test", CreatedByIdUser = 1 });
			return idUser;
		}

		/// <summary>Points the system mail settings (Consts.EmailSettings) at the given server and mail domain for one call.</summary>
		private static T WithSystemMail<T>(string server, int port, Func<T> call)
		{
			// Consts.EmailSettings is static and shared, so all four values are saved here and put
			// back in the finally block, even when the call throws.
			string oldServer = Consts.EmailSettings.SmtpServer, oldDomain = Consts.EmailSettings.SystemEmailDomain, oldUser = Consts.EmailSettings.EmailUser;
			int oldPort = Consts.EmailSettings.SmtpPort;
			Consts.EmailSettings.SmtpServer = server;
			Consts.EmailSettings.SmtpPort = port;
			Consts.EmailSettings.SystemEmailDomain = "mail.test";
			Consts.EmailSettings.EmailUser = "noreply";
			try
			{
				return call();
			}
			finally
			{
				Consts.EmailSettings.SmtpServer = oldServer;
				Consts.EmailSettings.SmtpPort = oldPort;
				Consts.EmailSettings.SystemEmailDomain = oldDomain;
				Consts.EmailSettings.EmailUser = oldUser;
			}
		}

		private static UserPasswordReset LastReset(long idUser)
		{
			var q = new UserPasswordResetQuery();
			q.Where(q.IdUser == idUser);
			var resets = new UserPasswordResetCollection();
			resets.Load(q);
			// Returns null unless exactly one reset row exists, so a missing or doubled code fails
			// the lookups that follow.
			return resets.Count == 1 ? resets[0] : null;
		}

		[Fact]
		public void SendOutPasswordResetEmail_MailsTheCodeItStores()
		{
			long idClient = JobData.NewClient("Reset Mail", true).IdClient;
			long idUser = NewResetUser(idClient);
			using var listener = new LocalSmtp();
			// The client's own SMTP account points at the listener. The enabled default-account
			// map below makes it the account used for the client.
			var smtp = new ClientEmailSmtp { IdClient = idClient, ClientEmailSmtpServer = "127.0.0.1", ClientEmailSmtpPort = listener.Port, ClientEmailSmtpReqAuth = false, ClientEmailSmtpSsl = false, ClientEmailSmtpStatus = (int)ClientEmailSmtpStatus.Enabled, ClientEmailSmtpDefaultFromAddress = "noreply@reset.test", ClientEmailSmtpDefaultFromDisplayName = "Reset" };
			smtp.Save();
			new ClientEmailSmtpMap { IdClient = idClient, IdClientEmailSmtp = smtp.IdClientEmailSmtp, ClientEmailSmtpMapStatus = (int)ClientEmailSmtpMapStatus.Enabled, ClientEmailSmtpMapIsDefaultAccount = true, ClientEmailSmtpMapRequestReadReceipt = false, ClientEmailSmtpFromEmailOverride = "", ClientEmailSmtpFromDisplayName = "" }.Save();

			// The system server is set to port 0 while the client account targets the listener.
			// The mail that arrives there is the one this test reads.
			bool sent = WithSystemMail("127.0.0.1", 0, () => new UserHelper().SendOutPasswordResetEmail("jo@reset.test", idUser));
			string message;
			// Delivery is asynchronous, so the test polls until a message arrives. TryPeek reads
			// the message without removing it.
			Assert.True(JobData.Eventually(() => listener.Messages.Count > 0));
			listener.Messages.TryPeek(out message);

			UserPasswordReset reset = LastReset(idUser);
			Assert.True(sent);
			Assert.Equal("jo@reset.test", reset.UserEmailUsed);
			// The stored code is 32 characters, and the body carries it after the word " is ".
			Assert.Equal(32, reset.UserPasswordCode.Length);
			Assert.Contains(" is " + reset.UserPasswordCode, BodyOf(message));
			Assert.Contains("Password reset", message);
		}

		[Fact]
		public void SendOutPasswordResetEmail_StoresTheCodeAndTheFailureWhenTheSystemServerCannotSend()
		{
			long idClient = JobData.NewClient("Reset Fallback", true).IdClient;
			long idUser = NewResetUser(idClient);
			using var listener = new LocalSmtp();
			// No client SMTP account exists here. The call returns false, but the reset code is
			// still stored and one Failed EmailSent row to the address is written.
			bool sent = WithSystemMail("127.0.0.1", listener.Port, () => new UserHelper().SendOutPasswordResetEmail("jo@fallback.test", idUser));

			var email = new EmailSentQuery();
			email.Where(email.EmailSentTo == "jo@fallback.test", email.EmailSentStatus == (int)EmailSentStatus.Failed);
			Assert.False(sent);
			Assert.NotNull(LastReset(idUser));
			Assert.Equal(1, email.GetRecordCount());
		}

		#endregion

		#region Access rights

		private static long RoleId(long idClient, SystemSecurityRoles role)
		{
			var q = new SecurityRoleQuery();
			q.Where(q.IdClient == idClient, q.SecurityRoleName == role.ToString());
			var roles = new SecurityRoleCollection();
			roles.Load(q);
			// Takes the first role with that name; the indexer throws if the client has none.
			return roles[0].IdSecurityRole;
		}

		[Fact]
		public void GetSecurityValue_FollowsTheRoleDefaultsAndTheRolesOwnSetting()
		{
			long idClient = PlatformJobsTests.NewOwnClient("Rights Test");
			long idControl = SecurityHelper.GetIdSecurityControl(SecurityControlType.Control, "Portal/Finance", "invoice_edit");

			PlatformJobsTests.AsLinkedUser(idClient, SystemSecurityRoles.Customer, me =>
			{
				// Both values are read before any change. The Customer role defaults to RW on the
				// control and None on the finance menu.
				SecurityValue control = SecurityHelper.GetSecurityValue(SecurityControlType.Control, "Portal/Finance", "invoice_edit", null);
				SecurityValue menu = SecurityHelper.GetSecurityValue(SecurityControlType.MainMenu, "MenuModel", "/Portal/Finance/Invoices", null);
				// The setting key joins "RO_SSR_", the Customer role id and the control id. After
				// this call the same lookup returns RO, and the form-control check fails.
				SecurityHelper.UpdateSecuritySetting($"RO_SSR_{RoleId(idClient, SystemSecurityRoles.Customer)}_{idControl}", me.IdUser);

				Assert.Equal(SecurityValue.RW, control);
				Assert.Equal(SecurityValue.None, menu);
				Assert.Equal(SecurityValue.RO, SecurityHelper.GetSecurityValue(SecurityControlType.Control, "Portal/Finance", "invoice_edit", null));
				Assert.False(SecurityHelper.AccessForFormControlLevelCheck("invoice_edit", "Portal/Finance"));
				Assert.False(SecurityHelper.UserInSuperAdminGroup(idClient, me.IdUserClient));
			});
		}

		[Fact]
		public void SuperAdmin_HasEveryRightAndFinanceColumnsOnlyWithThePriceModule()
		{
			long idClient = PlatformJobsTests.NewOwnClient("Admin Test");

			PlatformJobsTests.AsLinkedUser(idClient, SystemSecurityRoles.SuperAdmin, me =>
			{
				Assert.True(SecurityHelper.UserInSuperAdminGroup(idClient, me.IdUserClient));
				Assert.Equal(SecurityValue.RW, SecurityHelper.GetSecurityValue(SecurityControlType.MainMenu, "MenuModel", "/Portal/Finance/Invoices", null));
				Assert.True(SecurityHelper.ShowFinanceConsignmentColumns(idClient, me.IdUser));
				// Turning EnablePriceModuleModule off hides the finance columns even for a super
				// admin.
				GeneralHelper.UpdateSingleField("", "ClientSettings", ClientSettingsNames.EnablePriceModuleModule.ToString(), "false", me);
				Assert.False(SecurityHelper.ShowFinanceConsignmentColumns(idClient, me.IdUser));
			});
		}

		#endregion

		#region Document numbers

		[Fact]
		public void NextConsignmentNumber_CountsUpAndSkipsNumbersInUse()
		{
			long idClient = JobData.NewClient("Number Test", true).IdClient;
			var helper = new ClientHelper();
			// The counter lives under NextConsignmentNumber_<idClient>. Starting it at 50000 with
			// 50001 already used by a consignment traces as follows: the first call returns 50000,
			// the second skips 50001 and returns 50002, and the counter is left at 50003.
			string key = ClientSettingsNames.NextConsignmentNumber + "_" + idClient;
			ClientSettingsHelper.SetInt(idClient, key, 50000);
			new Consignment { IdClient = idClient, ConsignmentNumber = "50001", ConsignmentDate = DateTime.UtcNow, ConsignmentCreatedDate = DateTime.UtcNow }.Save();

			string first = helper.NextConsignmentNumber(idClient);
			string second = helper.NextConsignmentNumber(idClient);

			Assert.Equal("50000", first);
			Assert.Equal("50002", second);
			Assert.Equal(50003, ClientSettingsHelper.GetInt(idClient, key));
		}

		[Fact]
		public void NextConsignmentNumber_UsesTheClientsPrefixAndMinimumLength()
		{
			long idClient = JobData.NewClient("Prefix Test", true).IdClient;
			var client = new Client();
			client.LoadByPrimaryKey(idClient);
			client.ClientSetupSettings = JsonConvert.SerializeObject(new ClientSetupSettingsDto { ConsignmentPrefix = "ab", MinimumConsignmentNoteLength = 8 });
			client.Save();
			// Drops the cached setup settings so the helper reads the new prefix and length.
			CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientSetupSettings, idClient.ToString());
			ClientSettingsHelper.SetInt(idClient, ClientSettingsNames.NextConsignmentNumber + "_ab", 123);

			// The counter under "_ab" is 123. The prefix is upper-cased to "AB", and zeros pad the
			// number so the total is 8 characters: "AB" plus "000123".
			Assert.Equal("AB000123", new ClientHelper().NextConsignmentNumber(idClient));
		}

		[Fact]
		public void NextRunsheetAndManifestNumbers_CountUpPerClient()
		{
			long idClient = JobData.NewClient("Runsheet Number", true).IdClient;
			var helper = new ClientHelper();

			int runsheet = int.Parse(helper.NextRunsheetNumber(idClient));
			string manifest = ClientHelper.NextManifestNumber(idClient, ManifestType.ConsignmentImport, 0, 0);
			string nextManifest = ClientHelper.NextManifestNumber(idClient, ManifestType.ConsignmentImport, 0, 0);

			// The first runsheet number lies between 10400 and 20500, and the next call adds one.
			// Two manifest numbers in a row differ.
			Assert.InRange(runsheet, 10400, 20500);
			Assert.Equal(runsheet + 1, int.Parse(helper.NextRunsheetNumber(idClient)));
			Assert.NotEqual(manifest, nextManifest);
		}

		#endregion

		#region Localities and address book

		[Fact]
		public void ObtainIdSuburb_FindsTheLocalityByNamePostcodeAndState()
		{
			long idClient = JobData.NewClient("Suburb Test", true).IdClient;
			long id = NewSuburb("Lookupton", "2999", "NSW");

			Assert.Equal(id, SuburbHelper.ObtainIdSuburb("Lookupton", "2999", "NSW", idClient));
			// The full state name "New South Wales" finds the same locality as "NSW". An unknown
			// locality gives 0.
			Assert.Equal(id, SuburbHelper.ObtainIdSuburb("Lookupton", "2999", "New South Wales", idClient));
			Assert.Equal(0, SuburbHelper.ObtainIdSuburb("Nowhereville", "9998", "NSW", idClient));
		}

		[Fact]
		public void InsertSuburb_AddsAClientLocalityOnce()
		{
			long idClient = JobData.NewClient("Insert Suburb", true).IdClient;

			// Inserted with lower-case name and state. A second insert differing only in case
			// returns the same id, and client 0 gets 0.
			long id = SuburbHelper.InsertSuburb(idClient, 0, "new town", "2998", "nsw");

			var suburb = new Suburbs();
			Assert.True(suburb.LoadByPrimaryKey(id));
			Assert.Equal(idClient, suburb.LimitIdClient);
			Assert.Equal(id, SuburbHelper.InsertSuburb(idClient, 0, "New Town", "2998", "NSW"));
			Assert.Equal(0, SuburbHelper.InsertSuburb(0, 0, "Other", "2997", "NSW"));
		}

		[Fact]
		public void LookupIdAddressPoint_CreatesThePointOnceAndMatchesSimilarAddresses()
		{
			long idClient = JobData.NewClient("Address Test", true).IdClient;
			long idSuburb = NewSuburb("Pointville", "2996", "NSW");
			var helper = new DortaNix.Common.DataAssistance.AddressPointHelper();
			var none = new List<long>();

			long id = helper.LookupIdAddressPoint("Acme", "1 Main St", "", idSuburb, idClient, true, "", "", "", "", null, none);
			// The trailing period in "1 Main St." still matches the point created by the first
			// call.
			long again = helper.LookupIdAddressPoint("Acme", "1 Main St.", "", idSuburb, idClient, true, "", "", "", "", null, none);
			// With the flag false, an address that matches nothing gives 0; an empty name gives 0
			// as well.
			long other = helper.LookupIdAddressPoint("Acme", "77 Far Away Road", "", idSuburb, idClient, false, "", "", "", "", null, none);

			var point = new AddressPoint();
			Assert.True(point.LoadByPrimaryKey(id));
			Assert.Equal(id, again);
			Assert.Equal(0, other);
			Assert.Equal(0, helper.LookupIdAddressPoint("", "1 Main St", "", idSuburb, idClient, true, "", "", "", "", null, none));
		}

		#endregion

		#region Zones

		private static long NewZone(long idClient, string master, string title)
		{
			var zoneMaster = new ZoneMasterQuery();
			zoneMaster.Where(zoneMaster.IdClient == idClient, zoneMaster.ZoneMasterName == master);
			var masters = new ZoneMasterCollection();
			masters.Load(zoneMaster);
			// Reuses the client's zone master of that name if it exists, otherwise creates one.
			// Both Headports zones therefore share one master.
			ZoneMaster m = masters.Count > 0 ? masters[0] : new ZoneMaster { IdClient = idClient, ZoneMasterName = master, ZoneMasterStatus = ZoneMasterStatus.Enabled.ToString() };
			m.Save();
			var zone = new Zone { IdClient = idClient, IdZoneMaster = m.IdZoneMaster, ZoneTitle = title, ZoneStatus = (int)ZoneStatus.Enabled };
			zone.Save();
			return zone.IdZone;
		}

		[Fact]
		public void GetZoneSuburbInByZoneMasterName_PrefersTheSuburbRuleOverThePostcodeRange()
		{
			long idClient = JobData.NewClient("Zone Test", true).IdClient;
			long sydney = NewSuburb("Zoneton", "2000", "NSW"), other = NewSuburb("Rangeton", "2010", "NSW"), outside = NewSuburb("Farton", "3000", "VIC");
			long syd = NewZone(idClient, "Headports", "SYD"), metro = NewZone(idClient, "Headports", "METRO");
			new ZoneRule { IdClient = idClient, IdZone = syd, IdSuburb = sydney, ZoneRuleStatus = (int)ZoneRuleStatus.Enabled }.Save();
			// Postcode 2000 lies in the range 1000-2999 as well, yet the suburb rule to SYD wins.
			// Postcode 2010 falls to METRO through the range. Farton (3000) matches no rule and
			// gets null, as does a master name with no zones.
			new ZoneRule { IdClient = idClient, IdZone = metro, ZonePostcodeRange = "1000-2999, 4000", ZoneRuleStatus = (int)ZoneRuleStatus.Enabled }.Save();

			Assert.Equal(syd, ZoneHelper.GetZoneSuburbInByZoneMasterName(idClient, sydney, "Headports").IdZone);
			Assert.Equal(metro, ZoneHelper.GetZoneSuburbInByZoneMasterName(idClient, other, "Headports").IdZone);
			Assert.Null(ZoneHelper.GetZoneSuburbInByZoneMasterName(idClient, outside, "Headports"));
			Assert.Null(ZoneHelper.GetZoneSuburbInByZoneMasterName(idClient, sydney, "Other"));
		}

		[Fact]
		public void GetIdZoneUsinZonegPolygon_FindsTheZoneWhosePolygonHoldsThePoint()
		{
			long idClient = JobData.NewClient("Polygon Test", true).IdClient;
			long idZone = NewZone(idClient, "Areas", "CBD");
			// A rectangle from latitude -33.80 to -34.00 and longitude 151.10 to 151.30. The
			// bounding fields below repeat its edges.
			var path = new[] { new { lat = -33.80m, lng = 151.10m }, new { lat = -33.80m, lng = 151.30m }, new { lat = -34.00m, lng = 151.30m }, new { lat = -34.00m, lng = 151.10m } };
			new ZonePolygon
			{
				IdClient = idClient, IdZone = idZone, ZonePolygonStatus = (int)ZonePolygonStatus.Enable, ZonePolygonPath = JsonConvert.SerializeObject(path),
				ZonePolygonTopmost = -33.80m, ZonePolygonBottomMost = -34.00m, ZonePolygonLeftMost = 151.10m, ZonePolygonRightMost = 151.30m
			}.Save();
			var zone = new Zone();
			zone.LoadByPrimaryKey(idZone);

			// (-33.90, 151.20) lies inside and returns the zone. Longitude 151.40 is east of the
			// right edge and returns 0.
			Assert.Equal(idZone, ZoneHelper.GetIdZoneUsinZonegPolygon(zone.IdZoneMaster.Value, new LocationCoord(-33.90m, 151.20m)));
			Assert.Equal(0, ZoneHelper.GetIdZoneUsinZonegPolygon(zone.IdZoneMaster.Value, new LocationCoord(-33.90m, 151.40m)));
		}

		#endregion
	}
}
