using System;
using System.Linq;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using Xunit;

namespace Backend.Tests
{
	/// <summary>The project's entities, collections and queries on the SQLite database made from db/schema.sql.</summary>
	[Collection("Database")]
	public class EntitySpacesTests
	{
		public EntitySpacesTests(DatabaseFixture database)
		{
		}

		private static Suburbs NewSuburb(string name, string postcode, long? idCountry = null)
		{
			var suburb = new Suburbs { Suburb = name, Postcode = postcode, State = "VIC", IdCountry = idCountry, SuburbActive = true };
			suburb.Save();
			return suburb;
		}

		private static Suburbs LoadSuburb(long id)
		{
			var suburb = new Suburbs();
			return suburb.LoadByPrimaryKey(id) ? suburb : null;
		}

		#region Save, load, update, delete

		[Fact]
		public void Save_InsertsRowAndReadsBackItsIdentity()
		{
			Suburbs saved = NewSuburb("Carlton", "3053");

			Suburbs loaded = LoadSuburb(saved.IdSuburb);

			Assert.True(saved.IdSuburb > 0);
			Assert.Equal(esDataRowState.Unchanged, saved.RowState);
			Assert.Equal("Carlton", loaded.Suburb);
			Assert.Equal("3053", loaded.Postcode);
			Assert.True(loaded.SuburbActive);
		}

		[Fact]
		public void Save_RoundTripsDateTimeAndDecimalValues()
		{
			var when = new DateTime(2024, 2, 29, 13, 45, 10).AddTicks(1234567);
			var consignment = new Consignment { IdClient = 7, ConsignmentDate = when, ConsignmentNumber = "RT-1" };
			consignment.Save();

			var loaded = new Consignment();
			loaded.LoadByPrimaryKey(consignment.IdConsignment);

			Assert.Equal(when, loaded.ConsignmentDate);
			Assert.Equal(7L, loaded.IdClient);
		}

		[Fact]
		public void Save_OfModifiedRowUpdatesOnlyItsChangedColumns()
		{
			long id = NewSuburb("Fitzroy", "3065").IdSuburb;
			Suburbs first = LoadSuburb(id), second = LoadSuburb(id);

			first.Postcode = "3999";
			second.State = "NSW";
			first.Save();
			second.Save();

			Suburbs loaded = LoadSuburb(id);
			Assert.Equal("3999", loaded.Postcode);
			Assert.Equal("NSW", loaded.State);
			Assert.Equal("Fitzroy", loaded.Suburb);
		}

		[Fact]
		public void Delete_RemovesRowByKey()
		{
			long byStatic = NewSuburb("Collingwood", "3066").IdSuburb;
			Suburbs marked = NewSuburb("Abbotsford", "3067");

			Suburbs.Delete(byStatic);
			marked.MarkAsDeleted();
			marked.Save();

			Assert.Null(LoadSuburb(byStatic));
			Assert.Null(LoadSuburb(marked.IdSuburb));
		}

		[Fact]
		public void TransactionScope_RollsBackWithoutComplete()
		{
			long id;
			using (new esTransactionScope())
			{
				id = NewSuburb("Richmond", "3121").IdSuburb;
			}

			Assert.Null(LoadSuburb(id));
		}

		#endregion

		#region Queries

		[Fact]
		public void Query_FiltersAndOrdersRows()
		{
			NewSuburb("Zeta Hill", "8101");
			NewSuburb("Alpha Hill", "8102");
			NewSuburb("Mid Hill", "8103");
			NewSuburb("Gamma Vale", "8104");

			var query = new SuburbsQuery();
			query.Where(query.Suburb.Like("%hill"), query.Or(query.Postcode == "8101", query.Postcode.In(new[] { "8102", "8103" })));
			query.OrderBy(query.Suburb.Ascending);
			var suburbs = new SuburbsCollection();
			suburbs.Load(query);

			Assert.Equal(new[] { "Alpha Hill", "Mid Hill", "Zeta Hill" }, suburbs.Select(s => s.Suburb).ToArray());
		}

		[Fact]
		public void Query_ComparesNullAsIsNull()
		{
			NewSuburb("Nowhere Flat", "8201");
			NewSuburb("Somewhere Flat", "8201", 3);

			var query = new SuburbsQuery();
			query.Where(query.Postcode == "8201", query.IdCountry == null);
			var suburbs = new SuburbsCollection();
			suburbs.Load(query);

			Assert.Equal("Nowhere Flat", suburbs.Single().Suburb);
		}

		[Fact]
		public void Query_CountAllReturnsInt32()
		{
			NewSuburb("Count One", "8301");
			NewSuburb("Count Two", "8301");

			var query = new SuburbsQuery();
			query.Where(query.Postcode == "8301");
			query.es.CountAll = true;

			Assert.Equal(2, (int)query.ExecuteScalar());
		}

		[Fact]
		public void Query_JoinsAndGroupsWithAliasedAggregates()
		{
			var country = new Country { CountryName = "Joinland" };
			country.Save();
			NewSuburb("Join A", "8401", country.IdCountry);
			NewSuburb("Join B", "8402", country.IdCountry);

			var suburb = new SuburbsQuery("s");
			var countries = new CountryQuery("c");
			suburb.Select(countries.CountryName.As("Name"), suburb.IdSuburb.Count().As("Count"));
			suburb.InnerJoin(countries).On(countries.IdCountry == suburb.IdCountry);
			suburb.Where(countries.CountryName == "Joinland");
			suburb.GroupBy(countries.CountryName);
			var rows = new SuburbsCollection();
			rows.Load(suburb);

			Assert.Equal("Joinland", rows.Single().GetColumn("Name", ""));
			Assert.Equal(2, (int)rows.Single().GetColumn("Count", 0));
		}

		[Fact]
		public void Query_InTakesSubquery()
		{
			var country = new Country { CountryName = "Subland" };
			country.Save();
			NewSuburb("Sub A", "8501", country.IdCountry);
			NewSuburb("Sub B", "8502");

			var countries = new CountryQuery("c");
			countries.Select(countries.IdCountry).Where(countries.CountryName == "Subland");
			var query = new SuburbsQuery();
			query.Where(query.IdCountry.In(countries));
			var suburbs = new SuburbsCollection();
			suburbs.Load(query);

			Assert.Equal("Sub A", suburbs.Single().Suburb);
		}

		#endregion

		#region Collections

		[Fact]
		public void Collection_SavesAddedRowsAndMarkedDeletions()
		{
			var suburbs = new SuburbsCollection();
			suburbs.AddNew().Suburb = "Batch A";
			suburbs.AddNew().Suburb = "Batch B";
			suburbs.Save();
			long[] ids = suburbs.Select(s => s.IdSuburb).ToArray();

			suburbs.MarkAllAsDeleted();
			suburbs.Save();

			Assert.Equal(2, ids.Distinct().Count(id => id > 0));
			Assert.Equal(0, suburbs.Count);
			Assert.All(ids, id => Assert.Null(LoadSuburb(id)));
		}

		[Fact]
		public void Collection_PrefetchAttachesChildRowsToTheirParents()
		{
			var first = new Consignment { IdClient = 9101, ConsignmentDate = DateTime.UtcNow, ConsignmentNumber = "PF-1" };
			first.Save();
			var second = new Consignment { IdClient = 9101, ConsignmentDate = DateTime.UtcNow, ConsignmentNumber = "PF-2" };
			second.Save();
			foreach (var (consignment, description) in new[] { (first, "a"), (first, "b"), (second, "c") })
			{
				var row = new ConsignmentRowSummary { IdConsignment = consignment.IdConsignment, Description = description, Quantity = 1, Weight = 2 };
				row.Save();
			}

			var query = new ConsignmentQuery("q");
			query.Where(query.IdClient == 9101);
			query.OrderBy(query.ConsignmentNumber.Ascending);
			var rows = query.Prefetch<ConsignmentRowSummaryQuery>(Consignment.Prefetch_ConsignmentRowSummaryCollectionByIdConsignment);
			var parent = rows.GetQuery<ConsignmentQuery>();
			rows.Where(parent.IdClient == 9101);
			var consignments = new ConsignmentCollection();
			consignments.es.IsLazyLoadDisabled = true;
			consignments.Load(query);

			Assert.Equal(new[] { "a", "b" }, consignments[0].ConsignmentRowSummaryCollectionByIdConsignment.Select(r => r.Description).OrderBy(d => d).ToArray());
			Assert.Equal("c", consignments[1].ConsignmentRowSummaryCollectionByIdConsignment.Single().Description);
		}

		#endregion
	}
}
