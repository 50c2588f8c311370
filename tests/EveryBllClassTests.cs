/*
 * Runs the same two checks on eight business classes: each gives a company's name from its ID, and
 * GetModel yields null where no row matches.
 */
using System;
using Maticsoft.BLL;
using Xunit;

namespace Tests
{
	public class EveryBllClassTests : FreshDatabase
	{
		[Fact]
		public void EveryBllClassGivesTheCompanyNameAndNullForAnUnknownCompany()
		{
			new company().Add(new Maticsoft.Model.company { comID = "c1", comName = "Acme" });
			Func<string, object>[] getCompanyName = {
				new company().GetCompanyName, new Adept().GetCompanyName, new Employee().GetCompanyName,
				new Holiday().GetCompanyName, new ManagerInfo().GetCompanyName, new State().GetCompanyName,
				new WorkTime().GetCompanyName, new attAction().GetCompanyName };
			foreach (Func<string, object> name in getCompanyName)
			{
				Assert.Equal("Acme", name("c1"));
				// c9 was never added, so the name is null.
				Assert.Null(name("c9"));
			}
		}

		[Fact]
		public void GetModelOfAnIdThatIsNotThereIsNull()
		{
			Func<string, object>[] getModel = {
				new company().GetModel, new Adept().GetModel, new Employee().GetModel,
				new Holiday().GetModel, new ManagerInfo().GetModel, new State().GetModel,
				new WorkTime().GetModel, new attAction().GetModel };
			foreach (Func<string, object> model in getModel)
			{
				// Nothing was added in this test, so "9" matches no row in any table.
				Assert.Null(model("9"));
			}
		}
	}
}
