/*
 * Collects timed entries for one week into lines keyed by group name, creating each line on first
 * use. It also keeps a fixed total line, plus an unclassified line for entries that have no group.
 * Children sorts the lines again with TimeSheetLineComparer on each read.
 */
namespace TimeSprite2
{
	using System;
	using System.Collections;

	public class TimeSheetWeek
	{
		private DateTime weekStart;
		private System.Collections.ArrayList children;
		private Hashtable groups;
		private TimeSheetUnclassifiedLine unclass;

		public TimeSheetWeek(DateTime Entry)
		{
			// Change any date into  the start of its week.
			weekStart = Entry.AddDays(-TimeSheetLine.SystemDay2RelativeDay(Entry.DayOfWeek)).Date;
			children = new ArrayList();

			// Every Week contains a Total Line and an unclassified line.
			children.Add(new TimeSheetTotalLine(this));
			unclass = new TimeSheetUnclassifiedLine(this);
			children.Add(unclass);
			groups = new Hashtable();
		}

		public System.Collections.ArrayList Children
		{
			get
			{
				children.Sort(new TimeSheetLineComparer());
				return children;
			}
		}

		public DateTime Start
		{
			get
			{
				return weekStart;
			}
		}

		public DateTime End
		{
			get
			{
				// End is the last tick before the next week begins; for example, a start at
				// midnight gives 23:59:59.9999999 six days later.
				return weekStart.AddDays(7).AddTicks(-1);
			}
		}

		public string Range
		{
			get
			{
				return Start.ToString("dd MMM yyyy") + " - " + End.ToString("dd MMM yyyy");
			}
		}
		public void AddEntry(DateTime Time)
		{
			unclass.AddTime(Time);
		}

		public void AddEntry(string Group, DateTime Time)
		{
			TimeSheetLine grp = null;

			// A missing key gives null from the Hashtable, which leads to a new group; keys match
			// by exact string.
			grp = (TimeSheetLine)groups[Group];

			if (grp == null)
			{
				grp = new TimeSheetLine(Group, this);
				children.Add(grp);
				groups[grp.Groupname] = grp;
			}

			grp.AddTime(Time);
		}
	}
}
