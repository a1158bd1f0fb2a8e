namespace TimeSprite2
{
	public class TimeSheetMonth
	{
        //'
        //' TimeSheet Month: Whole month holder
        //' This class holds a month of data for a single timesheet.
        //' It contains methods to add an event to the appropriate group
        //'

		private System.DateTime monthStart;
		/// <summary>
		/// The total and unclassified lines are added first, and named groups are appended after
		/// them. The display order comes only from the sort in Children.
		/// </summary>
		private System.Collections.ArrayList children;
		private System.Collections.Hashtable groups;
		private TimeSheetMonthUnclassifiedLine unclass;

		public TimeSheetMonth(System.DateTime Entry)
		{

			// Day 9 steps back 8 days to day 1, and Date drops the time, so 9 Dec 09:00 becomes 1
			// Dec 00:00.
			this.monthStart = Entry.AddDays((Entry.Day - 1) * -1).Date;

			this.children = new System.Collections.ArrayList();
			this.children.Add(new TimeSheetMonthTotalLine(this));

			this.unclass = new TimeSheetMonthUnclassifiedLine(this);
			this.children.Add(this.unclass);

			this.groups = new System.Collections.Hashtable();

		}

		public System.Collections.ArrayList Children
		{
			get
			{
				// The list is sorted in place on every read and returned itself, not copied, so
				// holders of it see later sorts and new groups.
				this.children.Sort(new TimeSheetMonthLineComparer());
				System.Collections.ArrayList rv;
				rv = this.children;
				return rv;
			}
		}

		public System.DateTime Start
		{
			get
			{
				System.DateTime rv;
				rv = this.monthStart;
				return rv;
			}
		}

		public System.DateTime End
		{
			get
			{

				System.DateTime rv;
				// The last tick before the next month begins.
				rv = this.monthStart.AddMonths(1).AddTicks(-1);
				return rv;
			}
		}

		public string Range
		{
			get
			{

				string rv;
				rv = this.Start.ToString("MMMM yyyy");
				return rv;
			}
		}

		/// <summary>
		/// The date is not checked against this month. Only its day of month is used.
		/// </summary>
		public void AddEntry(System.DateTime Time)
		{
			//'
			//' Use this method to add a reading
			//' The entry will be added to the unclassified group
			//'
			this.unclass.AddTime(Time);
		}

		public void AddEntry(string Group, System.DateTime Time)
		{

			//'
			//' Use this method to add a class a group
			//' If the group exists, the time will be added to the existing group
			//' Otherwise a new group will be created
			//'
			TimeSheetMonthLine grp = null;
			// Only named groups are kept here. The unclassified line is not, so
			// AddEntry("Unclassified", ...) makes a second line with that name.
			grp = (TimeSheetMonthLine)this.groups[Group];
			if (grp == null)
			{
				grp = new TimeSheetMonthLine(Group, this);
				this.children.Add(grp);
				this.groups[grp.Groupname] = grp;
			}
			grp.AddTime(Time);
		}
	}
}
