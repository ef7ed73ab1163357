/*
 * Builds the body for the login/transfer endpoint and sends it through CipherHttpRequest. The body
 * holds the friend ID and password given by the caller, the current session ID, and five device
 * identifiers read through Device when the request is constructed.
 */
using UnityEngine;
using UnityLibs.Network;


namespace Network
{
        public class TransferRequest : ContainerHttpRequest
        {
                public TransferRequest(string friendId, string password)
                        : base (GameConfig.Game_Server_Url + "/login/transfer")
                {
			Body["friend_id"] = friendId;
			// The password goes into Body as given by the caller.
			Body["password"] = password;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
			// Each identifier is fetched from Device once, during construction. The values
			// returned at that moment are what the server receives.
			Body["iccid"] = Device.getIccid ();
			Body["imsi"] = Device.getImsi ();
			Body["android_id"] = Device.getAndroidId ();
			Body["mac_address"] = Device.getMacAddress ();
			Body["imei"] = Device.getDeviceID ();
                }

                //通信開始
                public static void send(DefaultHttpRequest.IEventListener target, string friendId, string password, RequestOption[] options)
                {
                        CipherHttpRequest.send (new TransferRequest (friendId, password), target, options);
                }
        }
}
