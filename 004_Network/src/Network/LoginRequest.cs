/*
 * Logs in with the stored user key and device identifiers; unlike the session-based requests, no
 * session id is put in the body.
 */
using UnityLibs.Network;
using System;

namespace Network
{
	public class LoginRequest : ContainerHttpRequest
	{
		public LoginRequest( bool updateDeviceKeyFlag ) : base( GameConfig.Game_Server_Url + "/login/login" )
		{
			Body[ "user_key" ] = UniqueComponent<gv>.Instance.UserKey;
			Body[ "iccid" ] = Device.getIccid();
			Body[ "imsi" ] = Device.getImsi();
			Body[ "android_id" ] = Device.getAndroidId();
			Body[ "mac_address" ] = Device.getMacAddress();
			Body[ "imei" ] = Device.getDeviceID();
			Body[ "device_token" ] = string.Empty;
			// A true flag sends "1" and a false flag sends "0".
			Body[ "update_device_key" ] = updateDeviceKeyFlag ? "1" : "0";
			// This is the device's local time on a 24-hour clock, with zero-padded fields.
			Body[ "client_date" ] = DateTime.Now.ToString( "yyyy-MM-dd HH:mm:ss" );
		}
		public static void send( DefaultHttpRequest.IEventListener target, bool updateDeviceKeyFlag, RequestOption[] options )
		{
			CipherHttpRequest.send( new LoginRequest( updateDeviceKeyFlag ), target, options );
		}
	}
}
