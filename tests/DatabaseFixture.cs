using System;
using System.IO;
using System.Reflection;
using EntitySpaces.Interfaces;
using Mono.Data.Sqlite;
using Xunit;

namespace Backend.Tests
{
	/// <summary>
	/// A database made from db/schema.sql in a temporary file, with the named connections and
	/// provider that InitDataConnection.Startup registers, all pointing at it.
	/// </summary>
	public class DatabaseFixture : IDisposable
	{
		public string DatabaseFile { get; private set; }

		public DatabaseFixture()
		{
			DatabaseFile = Path.Combine(Path.GetTempPath(), "backend-tests-" + Guid.NewGuid().ToString("N") + ".db");
			string connectionString = "Data Source=" + DatabaseFile;
			using (var connection = new SqliteConnection(connectionString))
			{
				connection.Open();
				using (var command = connection.CreateCommand())
				{
					command.CommandText = File.ReadAllText(FindSchema());
					command.ExecuteNonQuery();
				}
			}

			// Every connection name SessionData hands out, as the start-up adds them.
			foreach (FieldInfo field in typeof(DataAccess.SessionData).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				if (field.FieldType != typeof(string))
					continue;
				var element = new esConnectionElement("EntitySpaces.SqlClientProvider", connectionString);
				element.Name = (string)field.GetValue(null);
				element.ProviderClass = "DataProvider";
				element.SqlAccessType = esSqlAccessType.DynamicSQL;
				element.CommandTimeout = 60;
				element.ProviderMetadataKey = "esDefault";
				element.DatabaseVersion = "2008";
				esConfigSettings.ConnectionInfo.Connections.Add(element);
			}
			esConfigSettings.ConnectionInfo.Default = DataAccess.SessionData.SQL1;
			esProviderFactory.Factory = new EntitySpaces.Loader.esDataProviderFactory();

			// Saves write audit rows for the current user; the start-up's callbacks find none here.
			DataAccess.SessionData.GetUserSecurityDtoCallback = () => null;
			DataAccess.SessionData.GetIUserSecurityDtoExistsCallback = () => false;
		}

		private static string FindSchema()
		{
			for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
			{
				string path = Path.Combine(dir.FullName, "db", "schema.sql");
				if (File.Exists(path))
					return path;
			}
			throw new FileNotFoundException("db/schema.sql not found above " + AppDomain.CurrentDomain.BaseDirectory);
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
