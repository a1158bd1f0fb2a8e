/*
 * These xUnit tests build week and month sheets on Wednesday 9 December 2026 and check the row
 * order, the per-day cells, the totals, the date ranges, the time formatting and the effect of the
 * first day of the week. Parallel runs are turned off because TimeFmt.Decimal and
 * TimeSheetLine.FirstDayOfWeek are static and shared by every test. Each test that changes one of
 * them restores it in a finally block.
 */
using System;
using System.Collections;
using TimeSprite2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TimeSprite2.Tests
{
	public class TimeSheetTests
	{
		// Wednesday 9 December 2026; weeks start on Sunday by default.
		private static readonly DateTime Wednesday = new DateTime(2026, 12, 9, 10, 0, 0);

		[Fact]
		public void WeekCountsMinutesPerGroupAndDayWithTotalAndUnclassifiedLast()
		{
			TimeSheetWeek week = new TimeSheetWeek(Wednesday);
			// With the default Sunday start, Wednesday is relative day 3, so 90 minutes should
			// read "1:30" in Column3.
			for (int i = 0; i < 90; i++)
			{
				week.AddEntry("Coding", Wednesday.AddMinutes(i));
			}
			// Three days back is Sunday 6 December (column 0), and three days on is Saturday 12
			// December (column 6).
			week.AddEntry("Admin", Wednesday.AddDays(-3));
			week.AddEntry("Admin", Wednesday.AddDays(3));
			week.AddEntry(Wednesday);

			ArrayList children = week.Children;
			// The order expected is named groups alphabetically, then the total line, then
			// Unclassified.
			Assert.Equal(4, children.Count);
			TimeSheetLine admin = (TimeSheetLine)children[0];
			TimeSheetLine coding = (TimeSheetLine)children[1];
			TimeSheetTotalLine total = (TimeSheetTotalLine)children[2];
			TimeSheetLine unclassified = (TimeSheetLine)children[3];
			Assert.Equal("Admin", admin.Groupname);
			Assert.Equal("Coding", coding.Groupname);
			Assert.Equal("Unclassified", unclassified.Groupname);
			Assert.Same(week, admin.Parent);
			Assert.Same(week, coding.Parent);
			Assert.Same(week, total.Parent);
			Assert.Same(week, unclassified.Parent);

			Assert.Equal("0:01", admin.Column0);
			Assert.Equal("0:01", admin.Column6);
			Assert.Equal("1:30", coding.Column3);
			Assert.Equal("0:01", unclassified.Column3);
			// The total line is expected to leave out the unclassified minute: 90 Coding minutes
			// give "1:30" in column 3, and 90 plus 2 Admin minutes give "1:32" overall.
			Assert.Equal("1:30", total.Column3);
			Assert.Equal("1:32", total.Total);

			Assert.Equal(new DateTime(2026, 12, 6), week.Start);
			Assert.Equal(new DateTime(2026, 12, 13).AddTicks(-1), week.End);
			// The range runs from the Sunday start to the Saturday before the next week starts,
			// with two-digit days.
			Assert.Equal("06 Dec 2026 - 12 Dec 2026", week.Range);
		}

		[Fact]
		public void MonthCountsMinutesPerDayOfMonth()
		{
			TimeSheetMonth month = new TimeSheetMonth(Wednesday);
			// 1 December lands in column 1 and 31 December in column 31, because month lines index
			// by Day.
			month.AddEntry("Coding", new DateTime(2026, 12, 1, 9, 0, 0));
			month.AddEntry("Coding", new DateTime(2026, 12, 31, 9, 0, 0));
			month.AddEntry("Admin", new DateTime(2026, 12, 31, 9, 1, 0));
			// The unclassified reading falls on day 9 and, as with the week, is expected to stay
			// out of the month total: 1 + 2 gives "0:03".
			month.AddEntry(Wednesday);

			ArrayList children = month.Children;
			Assert.Equal(4, children.Count);
			TimeSheetMonthLine admin = (TimeSheetMonthLine)children[0];
			TimeSheetMonthLine coding = (TimeSheetMonthLine)children[1];
			TimeSheetMonthTotalLine total = (TimeSheetMonthTotalLine)children[2];
			TimeSheetMonthLine unclassified = (TimeSheetMonthLine)children[3];
			Assert.Equal("Admin", admin.Groupname);
			Assert.Equal("Unclassified", unclassified.Groupname);
			Assert.Same(month, admin.Parent);
			Assert.Same(month, coding.Parent);
			Assert.Same(month, total.Parent);
			Assert.Same(month, unclassified.Parent);

			Assert.Equal("0:01", coding.Column1);
			Assert.Equal("0:01", unclassified.Column9);
			Assert.Equal("0:02", total.Column31);
			Assert.Equal("0:03", total.Total);

			Assert.Equal(new DateTime(2026, 12, 1), month.Start);
			Assert.Equal(new DateTime(2027, 1, 1).AddTicks(-1), month.End);
			Assert.Equal("December 2026", month.Range);
		}

		[Fact]
		public void EmptyDayIsBlankButTotalShowsZero()
		{
			TimeSheetWeek week = new TimeSheetWeek(Wednesday);
			// A fresh sheet has only the total and Unclassified lines, and the total sorts before
			// Unclassified.
			TimeSheetTotalLine total = (TimeSheetTotalLine)week.Children[0];
			TimeSheetLine unclassified = (TimeSheetLine)week.Children[1];
			Assert.Equal(string.Empty, unclassified.Column3);
			// A zero total is printed as "0:00", even though empty day cells are blank.
			Assert.Equal("0:00", unclassified.Total);
			Assert.Equal(string.Empty, total.Column3);
			Assert.Equal("0:00", total.Total);

			TimeSheetMonth month = new TimeSheetMonth(Wednesday);
			TimeSheetMonthTotalLine monthTotal = (TimeSheetMonthTotalLine)month.Children[0];
			Assert.Equal(string.Empty, monthTotal.Column9);
			Assert.Equal("0:00", monthTotal.Total);
		}

		[Fact]
		public void TimeFormatIsHoursAndMinutesOrDecimalHours()
		{
			Assert.Equal("1:05", TimeFmt.TimeString(65, false));
			// 1500 minutes is one day and one hour, which TimeString shows as "25:00".
			Assert.Equal("25:00", TimeFmt.TimeString(25 * 60, false));
			// 90 minutes is 1 + 30/60 hours, formatted with one decimal place.
			Assert.Equal("1.5", TimeFmt.TimeString(90, true));
			Assert.Equal("25.0", TimeFmt.TimeString(25 * 60, true));

			TimeSheetWeek week = new TimeSheetWeek(Wednesday);
			for (int i = 0; i < 90; i++)
			{
				week.AddEntry(Wednesday.AddMinutes(i));
			}
			TimeSheetLine unclassified = (TimeSheetLine)week.Children[1];
			Assert.Equal("1:30", unclassified.Total);
			try
			{
				// The line getters use the one-argument TimeString, so flipping the shared switch
				// changes the text of lines that already exist.
				TimeFmt.Decimal = true;
				Assert.Equal("1.5", unclassified.Column3);
				Assert.Equal("1.5", unclassified.Total);
			}
			finally
			{
				TimeFmt.Decimal = false;
			}
		}

		[Fact]
		public void FirstDayOfWeekSetsLabelsWeekAndColumns()
		{
			try
			{
				// Monday (1) becomes relative day 0 for labels, week bounds and columns alike.
				TimeSheetLine.FirstDayOfWeek = DayOfWeek.Monday;
				string[] labels = new string[7];
				for (int i = 0; i < 7; i++)
				{
					labels[i] = TimeSheetLine.GetLabel(i);
				}
				Assert.Equal(new[] { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" }, labels);

				TimeSheetWeek week = new TimeSheetWeek(Wednesday);
				// With a Monday start, the week holding Wednesday 9 December begins on Monday 7
				// December.
				Assert.Equal(new DateTime(2026, 12, 7), week.Start);
				Assert.Equal("07 Dec 2026 - 13 Dec 2026", week.Range);

				week.AddEntry("Coding", Wednesday);
				// Sunday 13 December maps to relative day 6, and Wednesday maps to 2.
				week.AddEntry("Coding", new DateTime(2026, 12, 13, 9, 0, 0));
				// Coding sorts ahead of the total and Unclassified lines, so it is child 0.
				TimeSheetLine coding = (TimeSheetLine)week.Children[0];
				Assert.Equal("0:01", coding.Column2);
				Assert.Equal("0:01", coding.Column6);
				Assert.Equal(string.Empty, coding.Column0);
			}
			finally
			{
				TimeSheetLine.FirstDayOfWeek = DayOfWeek.Sunday;
			}
		}
	}
}
