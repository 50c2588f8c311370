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
		/// <summary>
		/// Each test gets its own file, so no data carries over between tests.
		/// </summary>
		private readonly string file = Path.Combine(Path.GetTempPath(), "DisCount-" + Guid.NewGuid() + ".db");

		protected FreshDatabase()
		{
			DbHelperSQL.connectionString = "Data Source=" + file;
			// DisCount.sql must be copied to the output folder. It holds the whole schema, run as
			// one script.
			DbHelperSQL.ExecuteSql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "DisCount.sql")));
		}

		/// <summary>
		/// Two companies: c1 Acme with Sales (d1: Li Ming, e1) and Support (d2: Wang Fang, e2), c2 Beta with Kitchen (d3: Li Na, e3); states s1 and s2
		/// </summary>
		protected static void AddStaff()
		{
			new Maticsoft.BLL.company().Add(new Maticsoft.Model.company { comID = "c1", comName = "Acme" });
			new Maticsoft.BLL.company().Add(new Maticsoft.Model.company { comID = "c2", comName = "Beta" });
			string[,] staff = { { "d1", "Sales", "c1", "e1", "Li Ming" }, { "d2", "Support", "c1", "e2", "Wang Fang" }, { "d3", "Kitchen", "c2", "e3", "Li Na" } };
			for (int i = 0; i < 3; i++)
			{
				new Maticsoft.BLL.Adept().Add(new Maticsoft.Model.Adept { adeptID = staff[i, 0], adeptname = staff[i, 1], comID = staff[i, 2] });
				// Staff numbers n1 to n3 follow the row order, which the batch delete tests rely
				// on.
				new Maticsoft.BLL.Employee().Add(new Maticsoft.Model.Employee { EmployeeID = staff[i, 3], EmployeeName = staff[i, 4], AdeptID = staff[i, 0], number = "n" + (i + 1) });
			}
			new Maticsoft.BLL.State().Add(new Maticsoft.Model.State { stateid = "s1", stateName = "On time" });
			new Maticsoft.BLL.State().Add(new Maticsoft.Model.State { stateid = "s2", stateName = "Late" });
		}

		public void Dispose()
		{
			// Pooled connections keep the file open, so File.Delete could fail without clearing
			// the pools first.
			SqliteConnection.ClearAllPools();
			File.Delete(file);
		}
	}
}
