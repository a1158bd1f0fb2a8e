/*
 * Keeps one row of a week sheet as seven per-day minute counters plus a running total. AddTime
 * turns a time's weekday into a column index relative to a static first day of the week, so all
 * lines and the weekday labels share one column order. The column getters pass the counts through
 * TimeFmt, which uses its own shared decimal switch. Changing FirstDayOfWeek after times have been
 * added shifts how columns are read, but the counts stay where they were stored.
 */
namespace TimeSprite2
{
	public class TimeSheetLine
	{
        //'
        //' TimeSheet Day: One line in the TimeSheet
        //'
        //' The line can represent a row in the week (Daily Totals)
        //' This line is the column summary
        //'
        //' Or the Line can be in group view (InGroup)
        //' this is one line of the group
        //'
        //' Two subclasses exist: one for holding a classified group; one for holding unclassified entries
        //'


		private string groupName;
		private System.Object parent;
		private int total;
		/// <summary>
		/// Index 0 is whatever day FirstDayOfWeek names, not always Sunday.
		/// </summary>
		private int[] times;

		public TimeSheetLine(string GroupName, object Parent)
		{

			this.groupName = GroupName;
			this.parent = Parent;
			this.times = new int[7];
			this.total = 0;

		}

		/// <summary>
		/// Static, so it applies to every line and to GetLabel at once; tests that change it put
		/// Sunday back afterwards.
		/// </summary>
		private static System.Int32 firstDayOfWeek = 0;

		public static System.DayOfWeek FirstDayOfWeek
		{
			get
			{
				System.DayOfWeek rv;
				rv = (System.DayOfWeek)(firstDayOfWeek);
				return rv;
			}
			set
			{
				firstDayOfWeek = (int)value;
			}
		}

		public static string GetLabel(System.Int32 day)
		{

			System.Globalization.CultureInfo provider = null;
			// The empty culture name gives the invariant culture, so labels do not depend on the
			// machine's language.
			provider = new System.Globalization.CultureInfo("", true);

			string rv;
			System.DayOfWeek s;
			s = RelativeDay2SystemDay(day);
			// AbbreviatedDayNames is ordered from Sunday; with a Monday start, relative day 0 maps
			// to Monday and gives "Mon".
			rv = provider.DateTimeFormat.AbbreviatedDayNames[(int)s];
			return rv;
		}

		public string Groupname
		{
			get
			{
				string rv = this.groupName;
				return rv;
			}
		}

		public void AddTime(System.DateTime Time)
		{

			int r;
			r = SystemDay2RelativeDay(Time.DayOfWeek);
			// Each call counts one minute; only the weekday picks the column, and the date is not
			// checked against any week range.
			this.times[r] = this.times[r] + 1;
			this.total = this.total + 1;
		}

		public string GetTimeColumn(int Column)
		{

			string rv;
			int act;
			act = this.times[Column];
			// An empty day shows as blank, while Total shows "0:00" for zero.
			if (act == 0)
			{
				rv = string.Empty;
			}
			else
			{
				rv = TimeFmt.TimeString(act);
			}
			return rv;
		}

		public System.Int32 GetMinutesColumn(int Column)
		{

			int rv;
			rv = this.times[Column];
			return rv;
		}

		public string Column0
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(0);
				return rv;
			}
		}

		public string Column1
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(1);
				return rv;
			}
		}

		public string Column2
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(2);
				return rv;
			}
		}

		public string Column3
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(3);
				return rv;
			}
		}

		public string Column4
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(4);
				return rv;
			}
		}

		public string Column5
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(5);
				return rv;
			}
		}

		public string Column6
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(6);
				return rv;
			}
		}



		public string Total
		{
			get
			{

				string rv;
				rv = TimeFmt.TimeString(this.total);
				return rv;
			}
		}

		public System.Object Parent
		{
			get
			{
				System.Object rv;
				rv = this.parent;
				return rv;
			}
		}

		public static System.DayOfWeek RelativeDay2SystemDay(int RelativeDay)
		{

			int sr;

			System.DayOfWeek rv;

			// With a Monday start (1), relative day 6 gives 7, which wraps to 0, Sunday.
			sr = RelativeDay + firstDayOfWeek;

			if (sr > 6)
			{
				sr = sr - 7;
			}

			rv = (System.DayOfWeek)sr;

			return rv;
		}

		public static System.Int32 SystemDay2RelativeDay(System.DayOfWeek SystemDay)
		{
			int rd;
			int rv;
			// With a Monday start, Wednesday (3) gives 2, and Sunday (0) gives -1, which wraps to
			// 6.
			rd = (int)(SystemDay) - firstDayOfWeek;

			if (rd < 0)
			{
				rd = rd + 7;
			}

			rv = rd;
			return rv;
		}
	}
}
