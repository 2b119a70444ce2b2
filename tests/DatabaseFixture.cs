using System;
using System.IO;
using System.Configuration;
using Mono.Data.Sqlite;
using Xunit;

namespace Backend.Tests
{
	/// <summary>
	/// The program started as its start program does: a new database made from db/schema.sql in the file
	/// that App.config names, InitDataConnection.Startup, and the system user made current.
	/// </summary>
	public class DatabaseFixture : IDisposable
	{
		public string DatabaseFile { get; private set; }

		public DatabaseFixture()
		{
			DatabaseFile = new SqliteConnectionStringBuilder(ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString).DataSource;
			File.Delete(DatabaseFile);
			BackEnd.Program.Start();
		}

		public void Dispose()
		{
			// Saves write their audit rows on threads of their own: let the last ones finish first.
			System.Threading.Thread.Sleep(1000);
			try { File.Delete(DatabaseFile); }
			catch (IOException) { }
		}
	}

	[CollectionDefinition("Database")]
	public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
	{
	}
}
