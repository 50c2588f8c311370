using System;
using System.IO;
using Maticsoft.DBUtility;
using Microsoft.Data.Sqlite;
using Xunit;

// connectionString is static: the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Each test runs on a new database made from DisCount.sql
	/// </summary>
	public abstract class FreshDatabase : IDisposable
	{
		private readonly string file = Path.Combine(Path.GetTempPath(), "DisCount-" + Guid.NewGuid() + ".db");

		protected FreshDatabase()
		{
			DbHelperSQL.connectionString = "Data Source=" + file;
			DbHelperSQL.ExecuteSql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "DisCount.sql")));
		}

		public void Dispose()
		{
			SqliteConnection.ClearAllPools();
			File.Delete(file);
		}
	}
}
