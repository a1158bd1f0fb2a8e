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
