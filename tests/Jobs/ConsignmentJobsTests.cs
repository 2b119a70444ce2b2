using System;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;
using Xunit;
using DortaNix.Common.Dto;
using DortaNix.Common;
using static Backend.Tests.Jobs.JobData;

namespace Backend.Tests.Jobs
{
	/// <summary>Jobs 13–23: consignments booked, moved through their statuses, tracked and routed.</summary>
	[Collection("Database")]
	public partial class ConsignmentJobsTests
	{
		static ConsignmentJobsTests()
		{
			NewSuburb("Sydney", "2000");
			NewSuburb("Parramatta", "2150");
		}

		public ConsignmentJobsTests(DatabaseFixture database)
		{
		}

		[Fact]
		public void Job13_Book_CreatesConsignmentRowSummaryAndItems()
		{
			Client client = NewClient();

			var result = Book(client.IdClient, NewBooking("T1", 2));

			Assert.Equal("Success", result.ResultDto.Result);
			var con = LoadConsignment(result.IdConsignment);
			Assert.Equal(client.IdClient, con.IdClient);
			Assert.Equal("T1", con.ConsignmentNumber);
			Assert.Equal("Created", con.ConsignmentStatus);
			Assert.Equal(1, CountRows<ConsignmentRowSummaryCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment))));
			Assert.Equal(new[] { "T1001", "T1002" }, Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment)))
				.Select(i => i.ConsignmentScanCode).OrderBy(b => b));
		}

		[Fact]
		public void Job13_BookSameNumberAgain_UpdatesTheSameConsignment()
		{
			Client client = NewClient();
			long first = Book(client.IdClient, NewBooking("DUP1")).IdConsignment;

			var again = Book(client.IdClient, NewBooking("DUP1"));

			Assert.Equal("Success", again.ResultDto.Result);
			Assert.Equal(first, again.IdConsignment);
			Assert.Equal(1, CountRows<ConsignmentCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient))));
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void Job13_MissingReceiverName_RefusesOnlyApiBookings(bool isApiImport)
		{
			Client client = NewClient();
			var dto = NewBooking("API1");
			dto.ReceiverName = "";

			var result = Book(client.IdClient, dto, isApiImport);

			Assert.Equal(isApiImport ? ConsignmentUploadResultErrorCodes.MissingReceiverName.ToInt() : 0, result.ResultDto.ErrorCode);
			Assert.Equal(isApiImport ? 0 : 1, CountRows<ConsignmentCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient))));
		}

		[Fact]
		public void Job13_UnknownSuburb_IsBookedToTheEmptySuburbWithItsNameInAddressLine2()
		{
			Client client = NewClient();
			var dto = NewBooking("IMP1");
			dto.ReceiverSuburb = "Nowhereville";
			dto.ReceiverPostcode = "9999";

			var result = Book(client.IdClient, dto);

			var con = LoadConsignment(result.IdConsignment);
			Assert.Equal(Consts.SuburbEmptyId, con.ReceiverIdSuburb);
			Assert.Equal("**Nowhereville NSW, 9999**", con.ReceiverAddress2);
		}

		[Fact]
		public void Job13_QuoteOnly_WritesQuoteAndNoConsignment()
		{
			Client client = NewClient();
			var dto = NewBooking("Q1");
			dto.IsQuoteOnly = "Yes";

			var result = Book(client.IdClient, dto);

			Assert.True(result.IdQuote > 0);
			Assert.Equal(0, CountRows<ConsignmentCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient))));
			Assert.Equal(1, CountRows<QuoteCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient))));
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void Job13_PriceCheckIsAskedOnlyWithThePriceModuleOn(bool priceModule)
		{
			Client client = NewClient();
			ClientSettingsHelper.SetBool(client.IdClient, "EnablePriceModuleModule", priceModule);

			var con = LoadConsignment(Book(client.IdClient, NewBooking("PR1")).IdConsignment);

			Assert.Equal(priceModule, con.ConsignmentPriceCheck);
		}

		[Fact]
		public void Job14_SetStatus_ChangesStatusAndRecordsTheChange()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("S1")).IdConsignment;

			bool ok = new ConsignmentHelper().SetStatus(id, client.IdClient, ConsignmentStatus.InTransit);

			Assert.True(ok);
			Assert.Equal("InTransit", LoadConsignment(id).ConsignmentStatus);
			Assert.Equal(1, CountRows<ConsignmentStatusChangeCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id),
				c.Query.ConsignmentCurrentStatus.Equal(ConsignmentStatus.InTransit.ToInt()))));
		}

		[Theory]
		[InlineData(ConsignmentStatus.InDepotDamaged)]
		[InlineData(ConsignmentStatus.InTransit)]
		public void Job14_SetStatus_OnceDeliveredIsRefusedWithAComment(ConsignmentStatus refused)
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("S2")).IdConsignment;
			var helper = new ConsignmentHelper();
			helper.SetStatus(id, client.IdClient, ConsignmentStatus.Delivered);

			helper.SetStatus(id, client.IdClient, refused);

			Assert.Equal("Delivered", LoadConsignment(id).ConsignmentStatus);
			Assert.Equal(0, CountRows<ConsignmentStatusChangeCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id), c.Query.ConsignmentCurrentStatus.Equal(refused.ToInt()))));
			// System comments are saved on a thread of their own.
			Assert.True(Eventually(() => Load<ConsignmentCommentCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id)))
				.Any(m => m.ConsignmentComment.StartsWith("Unable to change status"))));
		}

		[Fact]
		public void Job15_SetMobileStatus_RecordsTheEventOnce()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("M1")).IdConsignment;
			long idUser = UserSecurityDto.GetCurrentUser().IdUser;
			DateTime when = DateTime.UtcNow;

			ConsignmentHelper.SetMobileStatus(client.IdClient, id, idUser, when, ConsignmentStatus.MobileCardLeft, false, "Gate locked", "");
			ConsignmentHelper.SetMobileStatus(client.IdClient, id, idUser, when, ConsignmentStatus.MobileCardLeft, false, "Gate locked", "");

			var rows = Load<ConsignmentStatusChangeCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id),
				c.Query.ConsignmentCurrentStatus.Equal(ConsignmentStatus.MobileCardLeft.ToInt())));
			Assert.Single(rows);
			Assert.Equal("Gate locked", rows[0].ConsignmentStatusChangeNotes);
		}

		[Fact]
		public void Job16_AssignToDriver_PutsConsignmentOnDeviceAsAssigned()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("D1")).IdConsignment;
			User driver = NewUser(client.IdClient);

			var result = new ConsignmentOnDeviceHelper().AssignConsignmentToUser(id, driver.IdUser, UserSecurityDto.GetCurrentUser().IdUser, client.IdClient, AssignConsignmentToUserAction.Mobile);

			Assert.Equal(AssignConsignmentToUserResult.Success, result.Result);
			Assert.Equal(1, CountRows<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id), c.Query.IdUser.Equal(driver.IdUser))));
			Assert.Equal("Assigned", LoadConsignment(id).ConsignmentStatus);
		}
	}
}
