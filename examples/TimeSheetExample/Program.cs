/*
 * Builds a week sheet and a month sheet from the same readings, then prints each one as
 * tab-separated rows: for the week, a header of weekday labels comes first; then every child line
 * follows with its day columns and its total. Week columns run 0 to 6 and month columns run 1 to
 * 31, matching how each line type indexes its counters.
 */
using System;
using System.Collections;
using TimeSprite2;

// Puts a few one-minute entries into a week and a month and prints them line by line.
class Program
{
	static void Main()
	{
		DateTime now = new DateTime(2026, 12, 9, 9, 0, 0);
		TimeSheetWeek week = new TimeSheetWeek(now);
		TimeSheetMonth month = new TimeSheetMonth(now);
		// 75 readings one minute apart on Wednesday 9 December become 1:15 in week column 3
		// (Sunday start) and in month column 9.
		for (int i = 0; i < 75; i++)
		{
			week.AddEntry("Coding", now.AddMinutes(i));
			month.AddEntry("Coding", now.AddMinutes(i));
		}
		week.AddEntry("Meetings", now.AddDays(1));
		month.AddEntry("Meetings", now.AddDays(1));
		// Readings without a group go to the Unclassified line; two days back is Monday 7
		// December, which is week column 1 and month column 7.
		week.AddEntry(now.AddDays(-2));
		month.AddEntry(now.AddDays(-2));

		Console.WriteLine("Week " + week.Range);
		string headers = "";
		for (int day = 0; day < 7; day++)
		{
			headers += "\t" + TimeSheetLine.GetLabel(day);
		}
		Console.WriteLine(headers + "\tTotal");
		// Reading a total line sorts Children again, so the lines are taken by index.
		ArrayList lines = week.Children;
		for (int i = 0; i < lines.Count; i++)
		{
			TimeSheetLine line = lines[i] as TimeSheetLine;
			if (line != null)
			{
				// Passing the method group lets Print pull each column's text by index without
				// knowing the line type.
				Print(line.Groupname, 0, 6, line.GetTimeColumn, line.Total);
			}
			else
			{
				TimeSheetTotalLine total = (TimeSheetTotalLine)lines[i];
				Print(total.LineHeader, 0, 6, total.GetTimeColumn, total.Total);
			}
		}

		Console.WriteLine();
		Console.WriteLine("Month " + month.Range + ", days 1 to 31");
		lines = month.Children;
		for (int i = 0; i < lines.Count; i++)
		{
			TimeSheetMonthLine line = lines[i] as TimeSheetMonthLine;
			if (line != null)
			{
				Print(line.Groupname, 1, 31, line.GetTimeColumn, line.Total);
			}
			else
			{
				TimeSheetMonthTotalLine total = (TimeSheetMonthTotalLine)lines[i];
				Print(total.LineHeader, 1, 31, total.GetTimeColumn, total.Total);
			}
		}
	}

	static void Print(string header, int first, int last, Func<int, string> column, string total)
	{
		string rv = header;
		for (int c = first; c <= last; c++)
		{
			rv += "\t" + column(c);
		}
		Console.WriteLine(rv + "\t" + total);
	}
}
