using System;
using Infralution.Controls.VirtualTree;
using System.Windows.Forms;
using System.Collections;

public class TimeFmt
{
	private static bool _Decimal = false;

	public static string TimeString(System.Int32 minutes, bool Decimal)
	{

		System.TimeSpan stsp = System.TimeSpan.FromMinutes(minutes);


		string rv;
		int days;
		days = stsp.Days;
		if(Decimal)
		{
			float hr;
			hr = stsp.Hours + (days * 24);
			hr = hr + (stsp.Minutes / 60f);
			rv = hr.ToString("###0.0");
		}
		else
		{
			int zhr;
			int zmin;
			zhr = stsp.Hours + (days * 24);
			zmin = stsp.Minutes;
			rv = zhr.ToString("###0") + ":" + zmin.ToString("00");
		}

		return rv;
	}

	public static string TimeString(System.Int32 minutes)
	{

		string rv;
		rv = TimeString(minutes, _Decimal);
		return rv;
	}

	public static bool Decimal
	{
		set
		{
			_Decimal = value;
		}
	}
}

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
		private int[] times;

		public TimeSheetLine(string GroupName, object Parent)
		{

			int[] zt = null;
			this.groupName = GroupName;
			this.parent = Parent;
			zt = new int[7];
			zt[0] = 0;
			zt[1] = 0;
			zt[2] = 0;
			zt[3] = 0;
			zt[4] = 0;
			zt[5] = 0;
			zt[6] = 0;
			this.times = zt;
			this.total = 0;

		}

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
			provider = new System.Globalization.CultureInfo("", true);

			string rv;
			System.DayOfWeek s;
			s = RelativeDay2SystemDay(day);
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
			this.times[r] = this.times[r] + 1;
			this.total = this.total + 1;
		}

		public string GetTimeColumn(int Column)
		{

			string rv;
			int act;
			act = this.times[Column];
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
			rd = (int)(SystemDay) - firstDayOfWeek;

			if (rd < 0)
			{
				rd = rd + 7;
			}

			rv = rd;
			return rv;
		}
	}

	public class TimeSheetUnclassifiedLine : TimeSheetLine
	{
		public TimeSheetUnclassifiedLine(object Parent): base("Unclassified", Parent)
		{
		}
	}

	public class TimeSheetMonthLine
	{
        //'
        //' TimeSheetMonth Line: One line in the TimeSheetMonth
        //'

		private string groupName;
		private System.Object parent;
		private int total;
		private int[] times;

		public TimeSheetMonthLine(string GroupName, object Parent)
		{
			int[] zt = null;
			this.groupName = GroupName;
			this.parent = Parent;
			zt = new int[32];
			zt[0] = -999999;
			zt[1] = 0;
			zt[2] = 0;
			zt[3] = 0;
			zt[4] = 0;
			zt[5] = 0;
			zt[6] = 0;
			zt[7] = 0;
			zt[8] = 0;
			zt[9] = 0;
			zt[10] = 0;
			zt[11] = 0;
			zt[12] = 0;
			zt[13] = 0;
			zt[14] = 0;
			zt[15] = 0;
			zt[16] = 0;
			zt[17] = 0;
			zt[18] = 0;
			zt[19] = 0;
			zt[20] = 0;
			zt[21] = 0;
			zt[22] = 0;
			zt[23] = 0;
			zt[24] = 0;
			zt[25] = 0;
			zt[26] = 0;
			zt[27] = 0;
			zt[28] = 0;
			zt[29] = 0;
			zt[30] = 0;
			zt[31] = 0;
			this.times = zt;
			this.total = 0;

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


			int d;
			d = Time.Day;
			this.times[d] = this.times[d] + 1;
			this.total = this.total + 1;
		}

		public string GetTimeColumn(int Column)
		{

			string rv;
			int act;
			act = this.times[Column];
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
		public string Column7
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(7);
				return rv;
			}
		}

		public string Column8
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(8);
				return rv;
			}
		}

		public string Column9
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(9);
				return rv;
			}
		}

		public string Column10
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(10);
				return rv;
			}
		}

		public string Column11
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(11);
				return rv;
			}
		}

		public string Column12
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(12);
				return rv;
			}
		}

		public string Column13
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(13);
				return rv;
			}
		}

		public string Column14
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(14);
				return rv;
			}
		}

		public string Column15
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(15);
				return rv;
			}
		}

		public string Column16
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(16);
				return rv;
			}
		}

		public string Column17
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(17);
				return rv;
			}
		}

		public string Column18
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(18);
				return rv;
			}
		}

		public string Column19
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(19);
				return rv;
			}
		}

		public string Column20
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(20);
				return rv;
			}
		}

		public string Column21
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(21);
				return rv;
			}
		}

		public string Column22
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(22);
				return rv;
			}
		}

		public string Column23
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(23);
				return rv;
			}
		}

		public string Column24
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(24);
				return rv;
			}
		}

		public string Column25
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(25);
				return rv;
			}
		}

		public string Column26
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(26);
				return rv;
			}
		}

		public string Column27
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(27);
				return rv;
			}
		}

		public string Column28
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(28);
				return rv;
			}
		}

		public string Column29
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(29);
				return rv;
			}
		}

		public string Column30
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(30);
				return rv;
			}
		}

		public string Column31
		{
			get
			{
				string rv;
				rv = this.GetTimeColumn(31);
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

	}

	public class TimeSheetMonthUnclassifiedLine : TimeSheetMonthLine
	{
		public TimeSheetMonthUnclassifiedLine(object Parent): base("Unclassified", Parent)
		{
		}
	}

	class TimeSheetMonthLineComparer: IComparer
	{
		public virtual int Compare(object x, object y)
		{
			int rv;
			if (x == y)
			{
				rv = 0;
			}
			else if (x is TimeSheetMonthUnclassifiedLine)
			{
				rv = 1;
			}
			else if (y is TimeSheetMonthUnclassifiedLine)
			{
				rv = -1;
			}
			else if (x is TimeSheetMonthTotalLine)
			{
				rv = 1;
			}
			else if (y is TimeSheetMonthTotalLine)
			{
				rv = -1;
			}
			else
			{
				rv = string.Compare(((TimeSheetMonthLine)x).Groupname, ((TimeSheetMonthLine)y).Groupname);
			}

			return rv;
		}
	}

	public class TimeSheetMonth
	{
        //'
        //' TimeSheet Month: Whole month holder
        //' This class holds a month of data for a single timesheet.
        //' It contains methods to add an event to the appropriate group
        //'

		private System.DateTime monthStart;
		private System.Collections.ArrayList children;
		private System.Collections.Hashtable groups;
		private TimeSheetMonthUnclassifiedLine unclass;

		public TimeSheetMonth(System.DateTime Entry)
		{

			System.DateTime cDate;
			cDate = Entry.AddDays((Entry.Day - 1) * -1).Date;

			this.monthStart = cDate;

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
				TimeSheetMonthLineComparer itemComparer = null;
				itemComparer = new TimeSheetMonthLineComparer();
				this.children.Sort(itemComparer);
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
				System.DateTime preend;
				preend = this.monthStart.AddMonths(1);
				rv = preend.AddTicks(-1);
				return rv;
			}
		}

		public string Range
		{
			get
			{

				string rv;
				System.DateTime Dummy;
				Dummy = this.Start;
				rv = Dummy.ToString("MMMM yyyy");
				return rv;
			}
		}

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
			TimeSheetMonthLine x = null;
			x = (TimeSheetMonthLine)this.groups[Group];
			if (x == null)
			{
				x = new TimeSheetMonthLine(Group, this);
				this.children.Add(x);
				this.groups[x.Groupname] = x;
			}
			x.AddTime(Time);
		}
	}
}
