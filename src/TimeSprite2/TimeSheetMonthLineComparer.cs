/*
 * Orders a month sheet's rows with named groups first, sorted by culture-aware name comparison,
 * then the total line, then Unclassified. The Unclassified check must come before the cast,
 * because that line is also a month line.
 */
using System.Collections;

namespace TimeSprite2
{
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
}
