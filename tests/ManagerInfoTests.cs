/*
 * Manager rows are added, changed, listed and deleted, and Exists with login name, password and
 * company ID serves as the login check, which must refuse a wrong password or another company.
 */
using Maticsoft.BLL;
using Xunit;

namespace Tests
{
	public class ManagerInfoTests : FreshDatabase
	{
		[Fact]
		public void ManagersAreAddedLogInAreChangedListedAndDeleted()
		{
			ManagerInfo bll = new ManagerInfo();
			bll.Add(new Maticsoft.Model.ManagerInfo { ManagerID = "m1", Loginname = "admin", LoginPwd = "secret", comId = "c1" });
			bll.Add(new Maticsoft.Model.ManagerInfo { ManagerID = "m2", Loginname = "clerk", LoginPwd = "pass", comId = "c1" });
			Assert.True(bll.Exists("admin", "secret", "c1"));

			// The update sets no comId, yet the login under c1 still succeeds afterwards.
			bll.Update(new Maticsoft.Model.ManagerInfo { ManagerID = "m1", Loginname = "admin", LoginPwd = "changed" });
			Assert.True(bll.Exists("admin", "changed", "c1"));
			Assert.Equal("changed", bll.GetModel("m1").LoginPwd);
			Assert.Equal("m2", bll.GetList("Loginname='clerk'").Tables[0].Rows[0]["ManagerID"]);
			Assert.Equal("m2", bll.GetList(1, "", "Loginname desc").Tables[0].Rows[0]["ManagerID"]);
			Assert.Equal(2, bll.GetModelList("").Count);
			Assert.Equal(2, bll.GetAllList().Tables[0].Rows.Count);
			bll.Delete("m1");
			// Once m1 is deleted, its login fails.
			Assert.False(bll.Exists("admin", "changed", "c1"));
		}

		[Fact]
		public void LoginIsRefusedForAWrongPasswordAndForAnotherCompany()
		{
			ManagerInfo bll = new ManagerInfo();
			bll.Add(new Maticsoft.Model.ManagerInfo { ManagerID = "m1", Loginname = "admin", LoginPwd = "secret", comId = "c1" });

			Assert.False(bll.Exists("admin", "wrong", "c1"));
			// The right password fails under c2, since the manager belongs to c1.
			Assert.False(bll.Exists("admin", "secret", "c2"));
		}
	}
}
