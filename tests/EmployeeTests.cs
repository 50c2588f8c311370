/*
 * Exercises the employee business class: add, update keyed by staff number with the department
 * given by name, existence per department, listing, search within a company, and batch delete by
 * staff number. The second test runs the company search over the seeded staff.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using Maticsoft.BLL;
using Xunit;

namespace Tests
{
	public class EmployeeTests : FreshDatabase
	{
		[Fact]
		public void EmployeesAreAddedMovedByStaffNumberListedAndDeleted()
		{
			new company().Add(new Maticsoft.Model.company { comID = "c1", comName = "Acme" });
			new Adept().Add(new Maticsoft.Model.Adept { adeptID = "d0", adeptname = "Support", comID = "c2" });
			new Adept().Add(new Maticsoft.Model.Adept { adeptID = "d1", adeptname = "Sales", comID = "c1" });
			new Adept().Add(new Maticsoft.Model.Adept { adeptID = "d2", adeptname = "Support", comID = "c1" });
			Employee bll = new Employee();
			bll.Add(new Maticsoft.Model.Employee { EmployeeID = "e1", EmployeeName = "Li Ming", AdeptID = "d1", Sex = "M", JoinTime = new DateTime(2025, 3, 1), number = "n1" });
			bll.Add(new Maticsoft.Model.Employee { EmployeeID = "e2", EmployeeName = "Wang Fang", AdeptID = "d1", Sex = "F", JoinTime = new DateTime(2026, 6, 15), number = "n2" });
			Assert.False(bll.ExistsInAdept("d2"));

			// No EmployeeID is given, so the row is found by number n1; the test expects
			// department d2, not d0, which has the same name under c2.
			bll.Update(new Maticsoft.Model.Employee { EmployeeName = "Li Ming", AdeptName = "Support", Sex = "M", phone = "555-0101", JoinTime = new DateTime(2025, 3, 1), number = "n1" });
			Maticsoft.Model.Employee model = bll.GetModel("e1");
			Assert.Equal("Support", model.AdeptName);
			Assert.Equal("555-0101", model.phone);
			Assert.Equal("Sales", bll.GetModel("e2").AdeptName);
			Assert.True(bll.ExistsInAdept("d2"));
			// An unknown department name leaves e2 in Sales.
			bll.Update(new Maticsoft.Model.Employee { EmployeeName = "Wang Fang", AdeptName = "Nowhere", Sex = "F", JoinTime = new DateTime(2026, 6, 15), number = "n2" });
			Assert.Equal("Sales", bll.GetModel("e2").AdeptName);
			Assert.True(bll.Exists("e1"));
			Assert.Equal("e2", bll.GetList("EmployeeName='Wang Fang'").Tables[0].Rows[0]["EmployeeID"]);
			Assert.Equal(2, bll.GetListBySearch("", "c1").Tables[0].Rows.Count);
			Assert.Equal("d2", bll.GetModelList("EmployeeID='e1'")[0].AdeptID);
			Assert.Equal(new DateTime(2026, 6, 15), bll.GetModelList("EmployeeID='e2'")[0].JoinTime);
			Assert.Equal(2, bll.GetAllList().Tables[0].Rows.Count);
			// The list holds staff numbers, and n1 is e1's.
			bll.Delete(new ArrayList { "n1" });
			Assert.False(bll.Exists("e1"));
		}

		[Fact]
		public void SearchGivesTheCompanysEmployeesAndWithAKeyThoseWhoseIdOrNameHoldsIt()
		{
			AddStaff();
			Employee bll = new Employee();
			// Sorted IDs make the comparison independent of row order.
			Func<string, string[]> search = key => bll.GetListBySearch(key, "c1").Tables[0].Rows.Cast<DataRow>().Select(r => r["EmployeeID"].ToString()).OrderBy(id => id).ToArray();

			Assert.Equal(new[] { "e1", "e2" }, search(""));
			// "Li" also matches Li Na, but e3 works for c2, so only e1 is found.
			Assert.Equal(new[] { "e1" }, search("Li"));
			// "2" matches e2 by its ID.
			Assert.Equal(new[] { "e2" }, search("2"));
		}
	}
}
