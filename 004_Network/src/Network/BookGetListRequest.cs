using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The book get list request: posts /book/getList with the session id.
	/// </summary>
	public class BookGetListRequest : ContainerHttpRequest
	{
		public BookGetListRequest() : base(GameConfig.Game_Server_Url + "/book/getList")
		{
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, RequestOption[] options)
		{
			CipherHttpRequest.send(new BookGetListRequest(), target, options);
		}
	}
}
