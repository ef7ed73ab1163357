/*
 * Forwards each Unity log message, once IsLogserving is switched on, as a LogEntry to every hook
 * in Hooks, in list order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BRASALIO.TechSupport.Logservers {
	public static class Logserver {
		public static readonly List<Hook> Hooks = new List<Hook>();
		static bool isLogserving = false;

		public delegate void Hook(LogEntry log);

		static void Log(string condition, string stackTrace, LogType type) {
			// SystemStackTrace is taken inside Log with file info, so its first frame is Log
			// itself rather than the code that logged.
			var log = new LogEntry {
				Timestamp = DateTime.Now,
				Type = type,
				Condition = condition,
				StackTrace = stackTrace,
				SystemStackTrace = new System.Diagnostics.StackTrace(true).ToString()
			};
			Hooks.ForEach(x => {
				x(log);
			});
		}

		public static bool IsLogserving {
			get {
				return isLogserving;
			}
			set {
				// Returning early on an unchanged value avoids registering again; setting false
				// registers null, which removes the callback.
				if (isLogserving == value)
					return;
				isLogserving = value;
				var callback = isLogserving ? Log : (Application.LogCallback)null;
				Application.RegisterLogCallback(callback);
			}
		}
	}
}
