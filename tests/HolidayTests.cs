/*
 * Holiday rows go through add, update, existence, lookup, listing and delete, with their dates
 * read back from storage.
 */
using System;
using Maticsoft.BLL;
using Xunit;

namespace Tests
{
	public class HolidayTests : FreshDatabase
	{
		[Fact]
		public void HolidaysAreAddedChangedListedAndDeleted()
		{
			Holiday bll = new Holiday();
			bll.Add(new Maticsoft.Model.Holiday { holidayID = "h1", holidayName = "Spring", FirstDate = new DateTime(2026, 2, 1), LastTime = new DateTime(2026, 2, 7) });
			bll.Add(new Maticsoft.Model.Holiday { holidayID = "h2", holidayName = "Autumn", FirstDate = new DateTime(2026, 10, 1), LastTime = new DateTime(2026, 10, 7) });
			// The new end carries 18:30, and the lookup below must return it with the time of day
			// kept.
			bll.Update(new Maticsoft.Model.Holiday { holidayID = "h1", holidayName = "Spring", FirstDate = new DateTime(2026, 2, 2), LastTime = new DateTime(2026, 2, 8, 18, 30, 0) });

			Assert.True(bll.Exists("h1"));
			Maticsoft.Model.Holiday model = bll.GetModel("h1");
			Assert.Equal(new DateTime(2026, 2, 2), model.FirstDate);
			Assert.Equal(new DateTime(2026, 2, 8, 18, 30, 0), model.LastTime);
			Assert.Equal("h2", bll.GetList("holidayName='Autumn'").Tables[0].Rows[0]["holidayID"]);
			// Ordered by FirstDate descending, October's h2 comes before February's h1.
			Assert.Equal("h2", bll.GetList(1, "", "FirstDate desc").Tables[0].Rows[0]["holidayID"]);
			// h2 was never updated, so its end stays 7 October.
			Assert.Equal(new DateTime(2026, 10, 7), bll.GetModelList("holidayID='h2'")[0].LastTime);
			Assert.Equal(2, bll.GetAllList().Tables[0].Rows.Count);
			bll.Delete("h1");
			Assert.False(bll.Exists("h1"));
		}
	}
}
