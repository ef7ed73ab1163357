using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The arena enter request: posts /arena/enter with the fields below and the session id.
	/// </summary>
	public class ArenaEnterRequest : ContainerHttpRequest
	{
		public ArenaEnterRequest(string arenaSeasonId) : base(GameConfig.Game_Server_Url + "/arena/enter")
		{
			Body["arena_season_id"] = arenaSeasonId;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string arenaSeasonId, RequestOption[] options)
		{
			CipherHttpRequest.send(new ArenaEnterRequest(arenaSeasonId), target, options);
		}
	}
}
