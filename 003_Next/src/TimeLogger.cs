/*
 * Measures game time between StartTimer and TimeEnd for each key, writes each duration, and sums
 * all durations into totalTime.
 */
namespace Next{
    using System.Collections.Generic;
    using UnityEngine;

    public class TimeLogger : DebugBattleLogger{
        private void Awake(){
            Reset();
        }
        public void Reset(){
            totalTime = 0.0f;
            startTime.Clear();
            WriteLoadTime("---------------------------");
        }
        
        public void StartTimer(string key){
            if (this == null) { return; }

            // A key can be started once per Reset; Dictionary.Add throws on a duplicate.
            startTime.Add(key , Time.time);
        }

        
        public void TimeEnd(string key){
            // An unstarted key throws; ended keys stay in the table.
            float progressTime = Time.time - startTime[key];
            totalTime += progressTime;
            WriteLoadTime(key + " の初期化 -> [" + progressTime.ToString() + "]秒");
        }


        private Dictionary<string , float> startTime = new Dictionary<string , float>();
        private float totalTime = 0.0f;
    }
}
