/*
 * Work-time rows, with all times set on one day, go through add, update, existence, lookup,
 * listing and delete.
 */
using System;
using Maticsoft.BLL;
using Xunit;

namespace Tests
{
	public class WorkTimeTests : FreshDatabase
	{
		[Fact]
		public void WorkTimesAreAddedChangedListedAndDeleted()
		{
			WorkTime bll = new WorkTime();
			DateTime day = new DateTime(2026, 1, 1);
			bll.Add(new Maticsoft.Model.WorkTime { ID = "w1", toptime = day.AddHours(9), undertime = day.AddHours(17), wstime = day.AddHours(12), limtime = 10 });
			bll.Add(new Maticsoft.Model.WorkTime { ID = "w2", toptime = day.AddHours(8), undertime = day.AddHours(16), wstime = day.AddHours(12), limtime = 5 });
			// 9.5 hours puts the start at 9:30, and limtime rises from 10 to 15.
			bll.Update(new Maticsoft.Model.WorkTime { ID = "w1", toptime = day.AddHours(9.5), undertime = day.AddHours(18), wstime = day.AddHours(13), limtime = 15 });

			Assert.True(bll.Exists("w1"));
			Maticsoft.Model.WorkTime model = bll.GetModel("w1");
			Assert.Equal(day.AddHours(9.5), model.toptime);
			Assert.Equal(15, model.limtime);
			// After the update w1's limtime is 15, so only w2, at 5, is below 10.
			Assert.Equal("w2", bll.GetList("limtime<10").Tables[0].Rows[0]["ID"]);
			// Ascending by toptime, w2 at 8:00 comes before w1 at 9:30.
			Assert.Equal("w2", bll.GetList(1, "", "toptime").Tables[0].Rows[0]["ID"]);
			Assert.Equal(5, bll.GetModelList("ID='w2'")[0].limtime);
			Assert.Equal(2, bll.GetAllList().Tables[0].Rows.Count);
			bll.Delete("w1");
			Assert.False(bll.Exists("w1"));
		}
	}
}
