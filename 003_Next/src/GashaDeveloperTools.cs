/*
 * Keeps static development switches for gasha playback: auto-play, auto-skip timing, and two bit
 * masks in which each type number toggles one hide flag.
 */
using UnityEngine;

namespace Next {
	public static class GashaDeveloperTools {

		//開発用//
		public static bool AutoPlayGasha;	
		public static long AutoGashaId;		
		public static bool IsAutoSkip = true;
		[Range(0.001f, 10f)]public static float AutoSkipMinTime = 3.0f;
		[Range(0.001f, 10f)]public static float AutoSkipMaxTime = 3.1f;
		
		public static int hideGashaDischarge;
		public static int hideGashaEffect;

        /// <summary>
        /// Needs both the toggle and an id above zero.
        /// </summary>
        public static bool EnabledAutoPlayGasha() {
			return AutoPlayGasha && AutoGashaId > 0;
		}

		public static void setHideGashaDischarge(int type, bool enable) {
			if(enable) {
				// Type is masked to 0–31: type 3 sets bit value 8, and type 35 lands on that same
				// bit.
				hideGashaDischarge |= ( 1 << (type & 0x1f) );
			} else {
				hideGashaDischarge &= ~( 1 << (type & 0x1f) );
			}
		}
		public static bool isHideGashaDischarge(int type) {
			// C# also masks int shift counts to five bits, so this reads the bit the setter
			// writes.
			return (hideGashaDischarge & (1 << type)) == (1 << type);
		}

		public static void setHideGashaEffect(int type, bool enable) {
			if(enable) {
				hideGashaEffect |= ( 1 << (type & 0x1f) );
			} else {
				hideGashaEffect &= ~( 1 << (type & 0x1f) );
			}
		}
		public static bool isHideGashaEffect(int type) {
			return (hideGashaEffect & (1 << type)) == (1 << type);
		}

	}
}
