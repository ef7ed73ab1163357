/*
 * Builds the assistant list from the reply's user_list, stores it on the gv instance and signals
 * completion.
 */
using System.Collections.Generic;

namespace Network
{
	/// <summary>
	/// アシスタントキャラ取得レスポンス
	/// </summary>
	public class GetAssistantListResponse : ResponseBase
	{
		public List<Model.Assistant> AssistantList;

		/// <summary>
		/// SucceedMessage取得後のコールバック
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			AssistantList = new List<Model.Assistant> ();
			List<string> character_form_list = new List<string> ();
			// Without user_list, an empty list is stored. Each entry must be a Dictionary<string,
			// object>, or the foreach cast throws InvalidCastException.
			if (response.ContainsKey("user_list")){
				List<object> jsons = response ["user_list"] as List<object>;
				foreach (Dictionary<string, object> json in jsons) {
					Model.Assistant assistant = Model.Assistant.createAssistant (json);
					AssistantList.Add (assistant);
					character_form_list.Add (assistant.CharacterFormId.ToString ());
				}
			}

			// The list object is shared, not copied, so changes made through either reference show
			// in both.
			UniqueComponent<gv>.Instance.AssistantUserList = AssistantList;

			// 成功のコールバックを実行
			complete.Invoke();
		}
	
	}
}
