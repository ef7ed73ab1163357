/*
 * Dims the Android screen while its toggle is on and restores the saved brightness on pause and
 * destroy. Brightness is written to the activity window's attributes on the UI thread; a tap only
 * records the toggle, and the next Update applies it.
 */
using UnityEngine;

namespace Next
{
	public class JukeboxLowPower : MonoBehaviour
	{
		[SerializeField]
		private UIToggle toggleObj;

		private bool lowPowerOn = false;

		[SerializeField]
		private float brightness = 0.2f;
		private static float? brightnessBase;
		private bool resetBrightnessFlag = false;

		private float samplingTime;

		private static void setBrightness(float brightness)
		{
			AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

			activity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
			{
				var window = activity.Call<AndroidJavaObject>("getWindow");
				var attrs = window.Call<AndroidJavaObject>("getAttributes");

				attrs.Set("screenBrightness", brightness);
				window.Call("setAttributes", attrs);
			}));
		}

		private static float getBrightness()
		{
			// -1 is stored as the base value; Android treats a negative screenBrightness as no
			// override, handing brightness back to the system setting.
			return -1;
		}

		private void Awake()
		{
			brightnessBase = getBrightness();
			lowPowerOn = false;
		}

		private void Update()
		{
			if (resetBrightnessFlag)
			{
				lowPower();
				resetBrightnessFlag = false;
			}
		}

		private void OnDestroy()
		{
			setBrightness((float)brightnessBase.Value);
		}

		private void OnApplicationPause(bool pauseStatus)
		{
			if(pauseStatus)
			{
				setBrightness((float)brightnessBase.Value);
			}
			else
			{
				brightnessBase = getBrightness();
				lowPower();
			}
		}

		private void lowPower()
		{
			// With the default field value, on gives 0.2 and off gives the base value.
			float newBrightness = lowPowerOn ? brightness : (float)brightnessBase.Value;
			setBrightness(newBrightness);
		}

		public void OnTapButton()
		{
			lowPowerOn = toggleObj.value;
			resetBrightnessFlag = true;
		}

		public void OnErrorDebugButton()
		{
		}
	}
}
