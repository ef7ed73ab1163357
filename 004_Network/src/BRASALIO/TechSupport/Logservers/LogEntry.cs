using System;
using UnityEngine;

namespace BRASALIO.TechSupport.Logservers {
	/// <summary>
	/// One engine log message as Logserver hands it to its hooks.
	/// </summary>
	public class LogEntry {
		public DateTime Timestamp { get; set; }
		public LogType Type { get; set; }
		public string Condition { get; set; }
		public string StackTrace { get; set; }
		public string SystemStackTrace { get; set; }
	}
}
