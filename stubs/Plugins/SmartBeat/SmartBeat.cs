// Plain stand-in for the SmartBeat crash-reporting SDK (SmartBeat.SmartBeat: init, enableLog,
// onPause). No report leaves the machine: init is written to the log, the other calls do nothing.
using UnityEngine;

namespace SmartBeat
{
    public static class SmartBeat
    {
        public static void init(string appKey, bool enabled)
        {
            Debug.Log("[SmartBeat stand-in] init, reporting " + (enabled ? "on" : "off"));
        }

        public static void enableLog()
        {
        }

        public static void onPause(bool pauseStatus)
        {
        }
    }
}
