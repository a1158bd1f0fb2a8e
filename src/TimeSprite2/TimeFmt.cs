/// <summary>
/// Turns a count of minutes into text, as hours:minutes or as decimal hours; a static switch shared
/// by every caller picks the form for the one-argument overload.
/// </summary>
public class TimeFmt
{
	private static bool _Decimal = false;

	public static string TimeString(System.Int32 minutes, bool Decimal)
	{

		System.TimeSpan span = System.TimeSpan.FromMinutes(minutes);


		string rv;
		int days;
		days = span.Days;
		if(Decimal)
		{
			float hr;
			// Whole days are folded back into hours, so 1500 minutes gives 25 rather than 1.
			hr = span.Hours + (days * 24);
			hr = hr + (span.Minutes / 60f);
			rv = hr.ToString("###0.0");
		}
		else
		{
			int hr;
			int min;
			hr = span.Hours + (days * 24);
			min = span.Minutes;
			rv = hr.ToString("###0") + ":" + min.ToString("00");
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
