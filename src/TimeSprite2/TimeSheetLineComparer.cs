/*
 * Orders a week's lines so that named groups come first, sorted by group name, followed by the
 * total line and then the unclassified line.
 */
namespace TimeSprite2
{
	using System.Collections.Generic;
	using System.Collections;

    internal class TimeSheetLineComparer : IComparer
    {
        public virtual int Compare(object x, object y)
        {
            if (x == y)
                return 0;
            // Unclassified is tested before total, so the unclassified line sorts after the total
            // line whichever argument each one is.
            if (x is TimeSheetUnclassifiedLine)
                return 1;
            if (y is TimeSheetUnclassifiedLine)
                return -1;
            if (x is TimeSheetTotalLine)
                return 1;
            if (y is TimeSheetTotalLine)
                return -1;
            else
                return string.Compare(((TimeSheetLine)x).Groupname, ((TimeSheetLine)y).Groupname);
        }
    }
}
