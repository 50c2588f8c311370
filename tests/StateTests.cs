/*
 * Attendance states go through add, rename, existence, lookup, listing and delete.
 */
using Maticsoft.BLL;
using Xunit;

namespace Tests
{
	public class StateTests : FreshDatabase
	{
		[Fact]
		public void StatesAreAddedChangedListedAndDeleted()
		{
			State bll = new State();
			bll.Add(new Maticsoft.Model.State { stateid = "s1", stateName = "On time" });
			bll.Add(new Maticsoft.Model.State { stateid = "s2", stateName = "Late" });
			bll.Update(new Maticsoft.Model.State { stateid = "s1", stateName = "Present" });

			Assert.True(bll.Exists("s1"));
			Assert.Equal("Present", bll.GetModel("s1").stateName);
			// The where text goes into the SQL as written, so string values need their own quotes.
			Assert.Equal("s2", bll.GetList("stateName='Late'").Tables[0].Rows[0]["stateid"]);
			// Descending by stateid, s2 comes before s1, so top 1 is s2.
			Assert.Equal("s2", bll.GetList(1, "", "stateid desc").Tables[0].Rows[0]["stateid"]);
			Assert.Equal("Late", bll.GetModelList("stateid='s2'")[0].stateName);
			Assert.Equal(2, bll.GetAllList().Tables[0].Rows.Count);
			bll.Delete("s1");
			Assert.False(bll.Exists("s1"));
		}
	}
}
