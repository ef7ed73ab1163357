/*
 * On Awake, initialises the SmartBeat client with APP_KEY and the on/off flag from enabled(), then
 * turns on its logging. Also passes the application's pause state to the client.
 */
using UnityEngine;

namespace SmartBeat {
    public class SmartBeatBehaviour : MonoBehaviour {
        private const string APP_KEY = "YOUR_SMARTBEAT_APP_KEY";


        void Awake() {
            SmartBeat.init(APP_KEY, enabled());
            init();
        }

        private void init() {
            // デバッグ用にLogを出力する
            SmartBeat.enableLog();
        }

        // SmartBeatのON OFFはここで行います
        private bool enabled() {
            return true;
        }

        void OnApplicationPause(bool pauseStatus)
        {
            SmartBeat.onPause(pauseStatus);
        }
    }
}
