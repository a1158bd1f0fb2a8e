/*
 * Builds the total row for a month by adding each day column's minutes across the month's lines,
 * leaving out the line named "Unclassified". Each of Column1 to Column31 formats one day's sum
 * through GetTimeColumn, and Total adds all 31 columns together. Nothing is cached, so every
 * property read walks month.Children again. The month also serves as this row's parent.
 */
using System;
using System.Collections;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;


namespace TimeSprite2
{
    public class TimeSheetMonthTotalLine
    {

		static private string lineHeader = "Total";
		private object parent = null;
		private TimeSheetMonth month = null;

		public TimeSheetMonthTotalLine(TimeSheetMonth Month)
		{
			month = Month;
			// Parent hands back the same month object that the sums read from.
			parent = Month;
		}

		public string LineHeader
		{
			get 
			{ 
				return lineHeader;
			}
		}

		public int GetMinutesColumn(int Column)
		{
			TimeSheetMonthLine l = null;
			int minutes = 0;
			IEnumerator ie = month.Children.GetEnumerator();

			while(ie.MoveNext())
			{
				l = ie.Current as TimeSheetMonthLine;

				// Lines named "Unclassified" are left out of the total, and children of any other
				// type give null from the as cast and are skipped.
				if (l !=null && !l.Groupname.Equals("Unclassified"))
				{
					minutes += l.GetMinutesColumn(Column);
				}
			}

			return minutes;
		}

		public string GetTimeColumn(int Column)
		{
			string		retval;
			int			n;

			n = GetMinutesColumn(Column);
			// A sum of zero or less shows as an empty cell rather than a formatted zero, so a day
			// with no entries reads blank.
			if (n > 0)	retval = TimeFmt.TimeString(n);
			else		retval = string.Empty;

			return retval;

		}

		/// <summary>
		/// Each of Column1 to Column31 passes its own number to GetTimeColumn, so numbering starts
		/// at 1 here, unlike Column0 in the week total.
		/// </summary>
		public string Column1
		{
			get 
			{ 				
				return GetTimeColumn(1);
			}

		}

		public string Column2
		{
			get 
			{ 				
				return GetTimeColumn(2);
			}

		}

		public string Column3
		{
			get 
			{ 				
				return GetTimeColumn(3);
			}

		}

		public string Column4
		{
			get 
			{ 				
				return GetTimeColumn(4);
			}

		}

		public string Column5
		{
			get 
			{ 				
				return GetTimeColumn(5);
			}

		}

		public string Column6
		{
			get 
			{ 				
				return GetTimeColumn(6);
			}

		}

		public string Column7
		{
			get 
			{ 				
				return GetTimeColumn(7);
			}

		}

		public string Column8
		{
			get 
			{ 				
				return GetTimeColumn(8);
			}

		}

		public string Column9
		{
			get 
			{ 				
				return GetTimeColumn(9);
			}

		}

		public string Column10
		{
			get 
			{ 				
				return GetTimeColumn(10);
			}

		}

		public string Column11
		{
			get 
			{ 				
				return GetTimeColumn(11);
			}

		}

		public string Column12
		{
			get 
			{ 				
				return GetTimeColumn(12);
			}

		}

		public string Column13
		{
			get 
			{ 				
				return GetTimeColumn(13);
			}

		}

		public string Column14
		{
			get 
			{ 				
				return GetTimeColumn(14);
			}

		}

		public string Column15
		{
			get 
			{ 				
				return GetTimeColumn(15);
			}

		}

		public string Column16
		{
			get 
			{ 				
				return GetTimeColumn(16);
			}

		}

		public string Column17
		{
			get 
			{ 				
				return GetTimeColumn(17);
			}

		}

		public string Column18
		{
			get 
			{ 				
				return GetTimeColumn(18);
			}

		}

		public string Column19
		{
			get 
			{ 				
				return GetTimeColumn(19);
			}

		}

		public string Column20
		{
			get 
			{ 				
				return GetTimeColumn(20);
			}

		}

		public string Column21
		{
			get 
			{ 				
				return GetTimeColumn(21);
			}

		}

		public string Column22
		{
			get 
			{ 				
				return GetTimeColumn(22);
			}

		}

		public string Column23
		{
			get 
			{ 				
				return GetTimeColumn(23);
			}

		}

		public string Column24
		{
			get 
			{ 				
				return GetTimeColumn(24);
			}

		}

		public string Column25
		{
			get 
			{ 				
				return GetTimeColumn(25);
			}

		}

		public string Column26
		{
			get 
			{ 				
				return GetTimeColumn(26);
			}

		}

		public string Column27
		{
			get 
			{ 				
				return GetTimeColumn(27);
			}

		}

		public string Column28
		{
			get 
			{ 				
				return GetTimeColumn(28);
			}

		}

		public string Column29
		{
			get 
			{ 				
				return GetTimeColumn(29);
			}

		}
		public string Column30
		{
			get 
			{ 				
				return GetTimeColumn(30);
			}

		}

		public string Column31
		{
			get 
			{ 				
				return GetTimeColumn(31);
			}

		}
		public string Total
		{
			get 
			{ 
				int mins = 0;

				// The loop runs from 1 to 31 to match the column properties, and unlike a single
				// column, a zero total is still formatted rather than left blank.
				for (int idx = 1;idx <32;idx++)
				{
					mins += GetMinutesColumn(idx);
				}

				return TimeFmt.TimeString(mins);
			}


		}

		public object Parent
		{
			get 
			{ 
				return parent;
			}
		}
	}
}
