/*
 * Offers logging entry points that all have empty bodies. Each method is Conditional on DEBUG, so
 * its calls are left out of builds without that symbol and do nothing where they remain. Enabled
 * always returns false, which makes Disabled always true, so any code guarded by these flags never
 * runs.
 */
namespace RealtimeCommunication
{
	using System.Diagnostics;

	public static class Logging
	{
		public enum LogType
		{
			Error,
			Warning,
			Info
		}

		[Conditional("DEBUG")]
		public static void SetEnabled(bool Enabled)
		{
		}
		public static bool Enabled
		{
			get
			{
				return false;
			}
		}
		public static bool Disabled
		{
			get
			{
				return !Enabled;
			}
		}



		[Conditional("DEBUG")]
		public static void OutputLog(LogType LogType, long BackStackTrace, object Message)
		{
		}


		[Conditional("DEBUG")]
		public static void Log(object Message)
		{
		}
		[Conditional("DEBUG")]
		public static void LogFormat(string Format, params object[] Args)
		{
		}


		[Conditional("DEBUG")]
		public static void LogWarning(object Message)
		{
		}
		[Conditional("DEBUG")]
		public static void LogWarningFormat(string Format, params object[] Args)
		{
		}

		[Conditional("DEBUG")]
		public static void LogError(object Message)
		{
		}
		[Conditional("DEBUG")]
		public static void LogErrorFormat(string Format, params object[] Args)
		{
		}
	}
}
