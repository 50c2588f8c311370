/*
 * Attendance records are added for the staff that the constructor seeds before each test, then
 * checked for numbering from 1, update, listing by department or whole company, and filtering by
 * state, day, month, ID or name, and date range. Record adds an eight-hour record for one
 * employee.
 */
using System;
using System.Data;
using System.Linq;
using Maticsoft.BLL;
using Xunit;

namespace Tests
{
	public class AttActionTests : FreshDatabase
	{
		private readonly attAction bll = new attAction();
		/// <summary>
		/// Nine in the morning today, so offsets such as AddHours(1) stay on the same day.
		/// </summary>
		private readonly DateTime today = DateTime.Today.AddHours(9);

		public AttActionTests()
		{
			AddStaff();
		}

		private void Record(string employeeID, DateTime firsttime, string stateID)
		{
			bll.Add(new Maticsoft.Model.attAction { Employeeid = employeeID, firsttime = firsttime, lasttime = firsttime.AddHours(8), stateID = stateID, description = "" });
		}

		private static int[] Ids(DataSet ds)
		{
			// The cast to int relies on the helper giving int-declared columns the type int.
			return ds.Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["actionID"]).OrderBy(id => id).ToArray();
		}

		[Fact]
		public void RecordsAreNumberedChangedListedAndDeleted()
		{
			Record("e1", today, "s1");
			Record("e2", today.AddMinutes(30), "s1");
			// A top count of 0 lists every row here: both records come back, numbered 1 and 2 in
			// insert order.
			Assert.Equal(new[] { 1, 2 }, Ids(bll.GetList(0, "", "actionID")));

			Maticsoft.Model.attAction model = bll.GetModel("1");
			Assert.Equal(today, model.firsttime);
			model.stateID = "s2";
			model.description = "bus";
			bll.Update(model);
			Assert.Equal("bus", bll.GetModel("1").description);
			Assert.True(bll.Exists("2"));
			Assert.Equal(new[] { 2 }, Ids(bll.GetList(1, "", "firsttime desc")));
			// An empty department lists the whole company.
			Maticsoft.Model.attAction listed = bll.GetModelList("", "c1").Single(m => m.actionID == 1);
			Assert.Equal("e1 s2", listed.Employeeid + " " + listed.stateID);
			// Department d2 holds only e2, so only the second record comes back.
			Assert.Equal("e2 s1", bll.GetModelList("d2", "c1").Select(m => m.Employeeid + " " + m.stateID).Single());
			bll.Delete("1");
			Assert.False(bll.Exists("1"));
		}

		[Fact]
		public void TodaysRecordIsFoundByEveryQuery()
		{
			Record("e1", today, "s1");

			Assert.Equal(new[] { 1 }, Ids(bll.GetList("d1", "c1")));
			Assert.Equal(new[] { 1 }, Ids(bll.GetList("", "c1")));
			Assert.Equal(new[] { 1 }, Ids(bll.GetListByState("s1", "c1")));
			Assert.Equal(new[] { 1 }, Ids(bll.GetListByDay("c1")));
			Assert.Equal(new[] { 1 }, Ids(bll.GetListByMonth("c1")));
			Assert.Equal(new[] { 1 }, Ids(bll.GetListByIDOrName("Ming", "c1")));
			Assert.Equal(new[] { 1 }, Ids(bll.GetListByAdeptAndDay("d1", today.AddDays(-1), today.AddDays(1))));
		}

		[Fact]
		public void ListGivesTheDepartmentsRecordsAndWithoutOneTheWholeCompanys()
		{
			Record("e1", today, "s1");
			Record("e2", today, "s1");
			Record("e3", today, "s1");

			Assert.Equal(new[] { 1 }, Ids(bll.GetList("d1", "c1")));
			// e3 works for c2, so company c1 gives only the first two records.
			Assert.Equal(new[] { 1, 2 }, Ids(bll.GetList("", "c1")));
		}

		[Fact]
		public void QueriesLeaveOutOtherDaysMonthsDatesStatesAndEmployees()
		{
			Record("e1", today, "s1");
			Record("e1", today.AddDays(-1), "s2");
			Record("e1", today.AddDays(-40), "s1");
			Record("e2", today, "s1");
			Record("e1", today.AddYears(-5), "s1");

			Assert.Equal(new[] { 1, 4 }, Ids(bll.GetListByDay("c1")));
			Assert.DoesNotContain(5, Ids(bll.GetListByMonth("c1")));
			Assert.DoesNotContain(3, Ids(bll.GetListByMonth("c1")));
			// The range runs from two days back to ten this morning: records 1 and 2 are e1's
			// within it, records 3 and 5 are older, and record 4 is e2's, in d2.
			Assert.Equal(new[] { 1, 2 }, Ids(bll.GetListByAdeptAndDay("d1", today.AddDays(-2), today.AddHours(1))));
			Assert.Equal(new[] { 2 }, Ids(bll.GetListByState("s2", "c1")));
			Assert.Equal(new[] { 4 }, Ids(bll.GetListByIDOrName("e2", "c1")));
		}
	}
}
