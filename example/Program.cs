/*
 * Builds a fresh DisCount.db from the DisCount.sql script, fills it through the BLL classes with a
 * company, its department, two employees, two attendance states and three attendance records, then
 * prints the company's employees and records. Rows are added in order so that each refers to ids
 * (c1, d1, e1, e2, s1, s2) added before it.
 */
using System;
using System.Data;
using System.IO;
using Maticsoft.DBUtility;

namespace Example
{
	/// <summary>
	/// The back end's example: a new DisCount.db, a company with its staff and attendance, listed through the BLL
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			// File.Delete does not throw when the file is absent, so the first run works and later
			// runs start empty.
			File.Delete("DisCount.db");
			// The script is read from the output folder, not the working directory.
			DbHelperSQL.ExecuteSql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "DisCount.sql")));

			new Maticsoft.BLL.company().Add(new Maticsoft.Model.company { comID = "c1", comName = "Acme", comDec = "tools" });
			new Maticsoft.BLL.Adept().Add(new Maticsoft.Model.Adept { adeptID = "d1", adeptname = "Sales", adeptDes = "front office", comID = "c1" });
			Maticsoft.BLL.Employee employees = new Maticsoft.BLL.Employee();
			employees.Add(new Maticsoft.Model.Employee { EmployeeID = "e1", EmployeeName = "Li Ming", AdeptID = "d1", Sex = "M", phone = "555-0101", JoinTime = new DateTime(2025, 3, 1), number = "n1" });
			employees.Add(new Maticsoft.Model.Employee { EmployeeID = "e2", EmployeeName = "Wang Fang", AdeptID = "d1", Sex = "F", phone = "555-0102", JoinTime = new DateTime(2026, 6, 15), number = "n2" });
			Maticsoft.BLL.State states = new Maticsoft.BLL.State();
			states.Add(new Maticsoft.Model.State { stateid = "s1", stateName = "On time" });
			states.Add(new Maticsoft.Model.State { stateid = "s2", stateName = "Late" });
			Maticsoft.BLL.attAction records = new Maticsoft.BLL.attAction();
			DateTime today = DateTime.Today;
			// Hours are fractional: 8.9 gives 08:54 and 9.5 below gives 09:30, which is tagged
			// with state s2, "Late".
			records.Add(new Maticsoft.Model.attAction { Employeeid = "e1", firsttime = today.AddHours(8.9), lasttime = today.AddHours(17), stateID = "s1", description = "" });
			records.Add(new Maticsoft.Model.attAction { Employeeid = "e2", firsttime = today.AddHours(9.5), lasttime = today.AddHours(17.5), stateID = "s2", description = "traffic" });
			// A second record for e1, dated yesterday.
			records.Add(new Maticsoft.Model.attAction { Employeeid = "e1", firsttime = today.AddDays(-1).AddHours(8.8), lasttime = today.AddDays(-1).AddHours(17), stateID = "s1", description = "" });

			Console.WriteLine("Employees of Acme:");
			Print(employees.GetListBySearch("", "c1"));
			Console.WriteLine("Attendance records of Acme:");
			Print(records.GetList("", "c1"));
		}

		private static void Print(DataSet ds)
		{
			// Only the DataSet's first table is printed.
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
			}
		}
	}
}
