using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The barter barter request: posts /barter/barter with the fields below and the session id.
	/// </summary>
	public class BarterBarterRequest : ContainerHttpRequest
	{
		public BarterBarterRequest(string barterId, string barterMaterialId) : base(GameConfig.Game_Server_Url + "/barter/barter")
		{
			Body["barter_id"] = barterId;
			Body["barter_material_id"] = barterMaterialId;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string barterId, string barterMaterialId, RequestOption[] options)
		{
			CipherHttpRequest.send(new BarterBarterRequest(barterId, barterMaterialId), target, options);
		}
	}
}
