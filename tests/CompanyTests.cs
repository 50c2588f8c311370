/*
 * Company rows go through add, update, existence, lookup, filtered and top-N listing, and delete
 * on a fresh database.
 */
using Maticsoft.BLL;
using Xunit;

namespace Tests
{
	public class CompanyTests : FreshDatabase
	{
		[Fact]
		public void CompaniesAreAddedChangedListedAndDeleted()
		{
			company bll = new company();
			bll.Add(new Maticsoft.Model.company { comID = "c1", comName = "Acme", comDec = "tools" });
			bll.Add(new Maticsoft.Model.company { comID = "c2", comName = "Beta", comDec = "food" });
			bll.Update(new Maticsoft.Model.company { comID = "c1", comName = "Acme Ltd", comDec = "tools" });

			Assert.True(bll.Exists("c1"));
			Assert.Equal("Acme Ltd", bll.GetModel("c1").comName);
			// The where text is passed into the SQL, so like with its % wildcard selects Beta.
			Assert.Equal("c2", bll.GetList("comName like 'B%'").Tables[0].Rows[0]["comID"]);
			// Descending by comName, "Beta" comes before "Acme Ltd", so top 1 is c2.
			Assert.Equal("c2", bll.GetList(1, "", "comName desc").Tables[0].Rows[0]["comID"]);
			Assert.Single(bll.GetList(1, "", "comName").Tables[0].Rows);
			Assert.Equal(2, bll.GetModelList("").Count);
			Assert.Equal(2, bll.GetAllList().Tables[0].Rows.Count);
			bll.Delete("c1");
			Assert.False(bll.Exists("c1"));
		}
	}
}
