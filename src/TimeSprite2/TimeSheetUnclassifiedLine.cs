/*
 * A line with the fixed group name "Unclassified", placed under the given parent.
 */
namespace TimeSprite2
{
	public class TimeSheetUnclassifiedLine : TimeSheetLine
	{
		public TimeSheetUnclassifiedLine(object Parent): base("Unclassified", Parent)
		{
		}
	}
}
