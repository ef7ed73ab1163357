using System;

namespace RealtimeCommunication.UseDateTimeConversion
{
	/// <summary>
	/// The servers send times as UNIX seconds in a double; the clients hand them on as local
	/// DateTime values.
	/// </summary>
	public static class DateTimeConversion
	{
		public static DateTime ToDateTime(this double UnixTime)
		{
			return DateTime.UnixEpoch.AddSeconds(UnixTime).ToLocalTime();
		}

		public static double ToUnixTime(this DateTime DateTime)
		{
			return (DateTime.ToUniversalTime() - System.DateTime.UnixEpoch).TotalSeconds;
		}
	}
}
