/*
 * Runs the department business class on a fresh database through adding, updating, existence,
 * lookup, listing with the owning company's name, top-N listing and batch deletion. Batch deletion
 * is also run for employees, where it goes by staff number.
 */
using System.Collections;
using System.Linq;
using Maticsoft.BLL;
using Xunit;

namespace Tests
{
	public class AdeptTests : FreshDatabase
	{
		[Fact]
		public void DepartmentsAreAddedChangedListedAndDeleted()
		{
			new company().Add(new Maticsoft.Model.company { comID = "c1", comName = "Acme" });
			Adept bll = new Adept();
			bll.Add(new Maticsoft.Model.Adept { adeptID = "d1", adeptname = "Sales", adeptDes = "front", comID = "c1" });
			bll.Add(new Maticsoft.Model.Adept { adeptID = "d2", adeptname = "Support", adeptDes = "back", comID = "c1" });
			bll.Update(new Maticsoft.Model.Adept { adeptID = "d1", adeptname = "Sales East", adeptDes = "front" });

			Assert.True(bll.Exists("d1"));
			Assert.Equal("Sales East", bll.GetModel("d1").adeptname);
			Assert.Equal("Acme", bll.GetList("adeptname='Support'").Tables[0].Rows[0]["comName"]);
			// Top 1 ordered by adeptname: "Sales East" sorts before "Support", so d1 comes first.
			Assert.Equal("d1", bll.GetList(1, "", "adeptname").Tables[0].Rows[0]["adeptID"]);
			Assert.Equal("c1", bll.GetModelList("adeptID='d2'")[0].comID);
			Assert.Equal(2, bll.GetAllList().Tables[0].Rows.Count);
			bll.Delete(new ArrayList { "d1" });
			Assert.False(bll.Exists("d1"));
		}

		[Fact]
		public void BatchDeletesRemoveTheListedRowsAndOnlyThose()
		{
			AddStaff();
			new Adept().Delete(new ArrayList { "d1", "d3" });
			// Employees are deleted by staff number: n1 and n3 belong to e1 and e3 in AddStaff, so
			// only e2 is left.
			new Employee().Delete(new ArrayList { "n1", "n3" });

			Assert.Equal(new[] { "d2" }, new Adept().GetModelList("").ConvertAll(m => m.adeptID));
			Assert.Equal(new[] { "e2" }, new[] { "e1", "e2", "e3" }.Where(new Employee().Exists));
		}
	}
}
