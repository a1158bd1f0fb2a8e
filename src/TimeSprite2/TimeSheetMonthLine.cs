/*
 * Keeps one row of a month sheet as minute counters indexed directly by day of the month, plus a
 * running total. AddTime adds one minute to the slot for the time's Day and to the total.
 * GetTimeColumn formats a slot through TimeFmt and leaves empty days blank; Column1 to Column31
 * each read one fixed day. There is no Column0 property, so slot 0 is only reachable through the
 * two indexed getters.
 */
namespace TimeSprite2
{
	public class TimeSheetMonthLine
	{
        //'
        //' TimeSheetMonth Line: One line in the TimeSheetMonth
        //'

		private string groupName;
		private System.Object parent;
		private int total;
		/// <summary>
		/// 32 slots let Day, which runs 1 to 31, be used as the index with no offset.
		/// </summary>
		private int[] times;

		public TimeSheetMonthLine(string GroupName, object Parent)
		{
			this.groupName = GroupName;
			this.parent = Parent;
			this.times = new int[32];
			// Slot 0 is kept apart from the day slots; AddTime never writes it, because Day is
			// never 0.
			this.times[0] = -999999;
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
			// Only the day of the month is used, and the month itself is not checked, so a reading
			// on 5 January would also land in slot 5.
			d = Time.Day;
			this.times[d] = this.times[d] + 1;
			this.total = this.total + 1;
		}

		public string GetTimeColumn(int Column)
		{

			string rv;
			int act;
			// Column must be 0 to 31, or the array index throws.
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

		/// <summary>
		/// Months shorter than 31 days leave their last columns at zero, so those columns show
		/// blank.
		/// </summary>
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

		/// <summary>
		/// The total counts AddTime calls rather than summing the slots, so slot 0 never enters it;
		/// readings on days 1, 31 and 31 give 3, shown as "0:03".
		/// </summary>
		public string Total
		{
			get
			{

				string rv;
				rv = TimeFmt.TimeString(this.total);
				return rv;
			}
		}

		/// <summary>
		/// The sheet that created this line; the tests check that it is the owning month.
		/// </summary>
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
}
