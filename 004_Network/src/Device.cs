/*
 * Static helpers that read device identifiers through Unity's Android Java bridge. The ICCID,
 * IMSI, device ID and MAC address each come from a new instance of the com.ccs.device.Device Java
 * class, created on every call, whose method returns the string. The Android ID is instead read
 * from the platform's secure settings through the current activity's content resolver.
 */
using UnityEngine;

public class Device : MonoBehaviour {


	
	public static bool isConnectedNetwork() {
		return true;
	}


    public static string getIccid() {
        AndroidJavaObject myJavaObj = new AndroidJavaObject("com.ccs.device.Device");
        return myJavaObj.Call<string>("_GetIccid");
    }

    public static string getAndroidId() {
		AndroidJavaClass   cls_UnityPlayer    = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject  obj_Activity       = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		// The content resolver is taken from the running activity, which UnityPlayer exposes as
		// the static field currentActivity.
		AndroidJavaObject  obj_ContentResolver =  obj_Activity.Call<AndroidJavaObject>("getContentResolver");  
		AndroidJavaClass   cls_Secure = new AndroidJavaClass("android.provider.Settings$Secure");
		// The settings key name is read from Settings.Secure.ANDROID_ID and then passed to the
		// static getString together with the resolver.
		string ANDROID_ID = cls_Secure.GetStatic<string>("ANDROID_ID");
		string androidID =  cls_Secure.CallStatic<string>("getString", obj_ContentResolver, ANDROID_ID);
		return androidID;

    }


    public static string getImsi() {
        AndroidJavaObject myJavaObj = new AndroidJavaObject("com.ccs.device.Device");
        return myJavaObj.Call<string>("_GetImsi");
    }

    public static string getDeviceID() {
        AndroidJavaObject myJavaObj = new AndroidJavaObject("com.ccs.device.Device");
        return myJavaObj.Call<string>("_GetDeviceID");
    }

    public static string getMacAddress() {
        AndroidJavaObject myJavaObj = new AndroidJavaObject("com.ccs.device.Device");
        return myJavaObj.Call<string>("_GetMacAddress");
    }
}
