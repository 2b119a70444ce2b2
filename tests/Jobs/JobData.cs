using System;
using BusinessObjects;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.Consignments;

namespace Backend.Tests.Jobs
{
	/// <summary>Rows the consignment jobs start from: a client of its own, two suburbs and a booking made through the booking job.</summary>
	public static class JobData
	{
		/// <summary>A client of its own: a bare Client row, or with signUp one signed up as the program signs up a tenant
		/// (ClientHelper.AddClient: its settings, security roles, trial, DortaNix rates and accounts contact).</summary>
		public static Client NewClient(string name = "Job client", bool signUp = false)
		{
			if (signUp)
				return new ClientHelper().AddClient(0, name + " " + Guid.NewGuid().ToString("N").Substring(0, 6), name.Replace(" ", "") + "@x.test", 0, false);
			MakeSuburbs();
			var client = new Client { ClientName = name + " " + Guid.NewGuid().ToString("N").Substring(0, 6) };
			client.Save();
			return client;
		}

		public static Suburbs NewSuburb(string name, string postcode, string state = "NSW")
		{
			var suburb = new Suburbs { Suburb = name, Postcode = postcode, State = state, SuburbActive = true };
			suburb.Save();
			return suburb;
		}

		public static User NewUser(long idClient, string firstName = "Driver")
		{
			var user = new User { UserFirstName = firstName, UserLastName = Guid.NewGuid().ToString("N").Substring(0, 6), UserLastIdClient = idClient, UserStatus = (int)UserStatus.Active };
			user.Save();
			new UserClient { IdUser = user.IdUser, IdClient = idClient, Status = 1 }.Save();
			return user;
		}

		public static Consignment LoadConsignment(long id)
		{
			var con = new Consignment();
			return con.LoadByPrimaryKey(id) ? con : null;
		}

		/// <summary>The rows of a collection that the given filter selects.</summary>
		public static T Load<T>(Func<T, object> where) where T : EntitySpaces.Core.esEntityCollectionBase, new()
		{
			var coll = new T();
			((EntitySpaces.Interfaces.esDynamicQuery)where(coll)).Load();
			return coll;
		}

		public static int CountRows<T>(Func<T, object> where) where T : EntitySpaces.Core.esEntityCollectionBase, new()
		{
			return Load(where).Count;
		}

		/// <summary>True once the condition holds, checked for up to 5 s (for rows that the code saves on threads of their own).</summary>
		public static bool Eventually(Func<bool> condition)
		{
			for (int i = 0; i < 50 && !condition(); i++)
				System.Threading.Thread.Sleep(100);
			return condition();
		}

		private static bool suburbsMade;

		/// <summary>The two suburbs bookings run between, made on first use.</summary>
		private static void MakeSuburbs()
		{
			if (suburbsMade)
				return;
			suburbsMade = true;
			NewSuburb("Sydney", "2000");
			NewSuburb("Parramatta", "2150");
		}

		/// <summary>A booking from Sydney 2000 to Parramatta 2150.</summary>
		public static ConsignmentImportDto NewBooking(string number, int qty = 1)
		{
			MakeSuburbs();
			var dto = new ConsignmentImportDto { Number = number, Date = DateTime.Today, SenderName = "Sender Pty", SenderSuburb = "Sydney",
				SenderPostcode = "2000", SenderState = "NSW", ReceiverName = "Receiver Pty", ReceiverSuburb = "Parramatta", ReceiverPostcode = "2150", ReceiverState = "NSW" };
			dto.Rows.Add(new ConsignmentRowImportDto(dto) { Qty = qty, Description = "Carton", Weight = 5 });
			return dto;
		}

		/// <summary>Books as the library's callers do: data checks, validation, then ImportConsignment.</summary>
		public static ImportResultDto Book(long idClient, ConsignmentImportDto dto, bool isApiImport = false)
		{
			new DataLookupConsignmentImport().DataChecksConsignmentManfiest(idClient, dto, 0);
			new ValidateConsignmentImport().ValidateConsignmentManfiest(idClient, dto, isApiImport);
			return new ConsignmentHelper().ImportConsignment(idClient, 0, dto, isApiImport);
		}
	}
}
