/*
 * Exposes the app's version name from Application.version and its numeric Android version code,
 * which is read through Unity's Java bridge on every access.
 */
using UnityEngine;

namespace NativePlugins
{
	public static class VersionInformation 
	{
		public static string ApplicationVersion
		{
			get
			{
				return GetBundleVersion();	
			}
		}

		public static string BundleVersionCode
		{
			get 
			{
				return GetBundleVersionCode();
				
			}
		}

		static string GetBundleVersion()
		{
			return Application.version;
		}

		/// <summary>
		/// Walks from currentActivity to the application context and its PackageManager, asks
		/// getPackageInfo for this package, and turns the int versionCode into text, so 42 becomes
		/// "42"; each using block releases its Java reference on exit.
		/// </summary>
		static string GetBundleVersionCode()
		{
			var versionCode = string.Empty;
			using (AndroidJavaClass unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) 
			{
				using (AndroidJavaObject currentActivity = 
				       unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity"))
				{
					using (AndroidJavaObject appContext =
					       currentActivity.Call<AndroidJavaObject>("getApplicationContext"))
					{
						using (AndroidJavaObject jo = appContext.Call<AndroidJavaObject>("getPackageManager"))
						{
							using (AndroidJavaClass pm = new AndroidJavaClass("android.content.pm.PackageManager"))
							{
								var pkgName = appContext.Call<string>("getPackageName");
								// GET_ACTIVITIES only fills the flags argument of getPackageInfo;
								// just versionCode is read from the result.
								AndroidJavaObject packObj =jo.Call<AndroidJavaObject>("getPackageInfo",pkgName,pm.GetStatic<int>("GET_ACTIVITIES"));
								versionCode = packObj.Get<int>("versionCode").ToString();
							}
						}
					}
				}
			}	

			return versionCode;
		}
		
	}
}
