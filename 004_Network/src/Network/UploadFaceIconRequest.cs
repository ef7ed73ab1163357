/*
 * Sends raw image bytes to a fixed image upload URL through CipherHttpRequest. Unlike the other
 * requests here, it uses no game server URL and no form body.
 */
using UnityEngine;
using UnityLibs.Network;


namespace Network
{
        public class UploadFaceIconRequest : ContainerHttpRequest
        {
                public UploadFaceIconRequest(string encode, byte[] bytes)
                        : base("http://imageupload.example/putImage.php?ctg=face_icon&ext="+encode+"&id=13")
                {
			// The request type is set to Text and the bytes go into data, not Body. No session_id
			// is added.
			Type = UnityLibs.Network.HttpRequest.RequestType.Text;
			data = bytes;
                }

                //通信開始
                public static void send(DefaultHttpRequest.IEventListener target, string encode, byte[] bytes, RequestOption[] options)
                {
                        CipherHttpRequest.send (new UploadFaceIconRequest (encode, bytes), target, options);
                }
        }
}
