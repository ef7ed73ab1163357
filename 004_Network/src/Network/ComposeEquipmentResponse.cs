/*
 * Handles an equipment composition reply. Success sets gold and the success type when they are
 * present, then removes consumed equipment before merging the moved equipment into the shared user
 * data. Error refreshes gold and equipment. Both paths invoke the completion callback.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	/// <summary>
	/// 装備合成のレスポンス
	/// </summary>
	public class ComposeEquipmentResponse : ResponseBase
	{
		public long successType;

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			object obj;

			// プレイヤー情報を更新
			if (response.TryGetValue ("gold", out obj))
			{
				UniqueComponent<gv>.Instance.UserData.Gold = (long)obj;
			}
			
			// 合成に成功したのか失敗したのか
			if (response.TryGetValue ("success_type", out obj))
			{
				this.successType = (long)obj;
			}

			// RemoveEquipment runs first on the delete_equipment ids, and its result is what
			// MergeEquipmentByMove receives.
			ModelUtilsExtensionMethodsAtGeneratedCode.
				MergeEquipmentByMove (
					ModelUtilsExtensionMethodsAtGeneratedCode.
					RemoveEquipment (
						UniqueComponent<gv>.Instance.UserData, 
						ModelUserMethods.ParseToDeletedId ("delete_equipment", response)), 
					ModelUserMethods.ParseToEquipmentList ("equipment", response));
			
			// 処理終了を外部に通知
			complete.Invoke();
		}
	
		public override void error(HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			object obj;

			// プレイヤー情報を更新
			if (response != null) {
				// The equipment list is resynced only inside this branch, so a reply without gold
				// leaves local equipment as it was.
				if (response.TryGetValue ("gold", out obj)) {
					UniqueComponent<gv>.Instance.UserData.Gold = (long)obj;
					UniqueComponent<gv>.Instance.UserData.
						OptionallySetEquipmentList (ModelUserMethods.ParseToEquipmentList ("equipment", response));
				}
			}
		
			// 処理終了を外部に通知
			complete.Invoke();
		}
	}
}
