/*
 * Builds the total row for a week by adding each day column's minutes across the week's
 * TimeSheetLine children, leaving out the one named "Unclassified". Column0 to Column6 give the
 * seven day cells through GetTimeColumn, which are blank when a day sums to nothing, and Total
 * adds the seven together. The sums are worked out again on every read.
 */
using System;
using System.Collections;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;


namespace TimeSprite2
{
    public class TimeSheetTotalLine
    {

        static private string lineHeader = "Total";
        private object parent = null;
        private TimeSheetWeek week = null;

        public TimeSheetTotalLine(TimeSheetWeek Week)
        {
            week = Week;
            parent = Week;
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
            TimeSheetLine l = null;
            int minutes = 0;
            // week.Children sorts the list before returning it, so each call here also sorts the
            // week's lines again.
            IEnumerator ie = week.Children.GetEnumerator();

            while (ie.MoveNext())
            {
                // This total row is itself a child of the week but is not a TimeSheetLine, so the
                // cast gives null and the row is skipped; the unclassified line is a TimeSheetLine
                // and is left out by name instead.
                l = ie.Current as TimeSheetLine;

                if (l != null && !l.Groupname.Equals("Unclassified"))
                {
                    minutes += l.GetMinutesColumn(Column);
                }
            }

            return minutes;
        }

        public string GetTimeColumn(int Column)
        {
            string retval;
            int n;

            n = GetMinutesColumn(Column);
            if (n > 0) retval = TimeFmt.TimeString(n);
            else retval = string.Empty;

            return retval;

        }

        /// <summary>
        /// Day columns run from 0 to 6 here, unlike the 1 to 31 of the month total.
        /// </summary>
        public string Column0
        {
            get
            {
                return GetTimeColumn(0);
            }

        }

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

        public string Total
        {
            get
            {
                int mins = 0;

                // This covers indexes 0 to 6, and a zero total is still formatted instead of
                // showing blank.
                for (int idx = 0; idx < 7; idx++)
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
