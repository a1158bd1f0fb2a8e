/*
 * A month line whose group name is always "Unclassified".
 */
namespace TimeSprite2
{
	public class TimeSheetMonthUnclassifiedLine : TimeSheetMonthLine
	{
		public TimeSheetMonthUnclassifiedLine(object Parent): base("Unclassified", Parent)
		{
		}
	}
}
