/*
 * Applies a character limit-break reply to the shared user data. Success sets gold, removes
 * consumed forms and merges the changed forms and equipment. Error only resyncs the character
 * forms when a body arrived.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	public class CharacterBreakLimitResponse : ResponseBase
	{
		/// <summary>
		/// SucceedMessage取得後のコールバック
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// The calls run in this order: SetGold with a default of 0, RemoveCharacterForm,
			// MergeCharacterFormByMove, then MergeEquipmentByMove. Each call receives the previous
			// call's result.
			ModelUtilsExtensionMethodsAtGeneratedCode.MergeEquipmentByMove (
				ModelUtilsExtensionMethodsAtGeneratedCode.MergeCharacterFormByMove(
					ModelUtilsExtensionMethodsAtGeneratedCode.RemoveCharacterForm (
						ModelUtilsExtensionMethodsAtGeneratedCode.SetGold (
						UniqueComponent<gv>.Instance.UserData, 
						ModelsUtil.ModelsHelper.OptionallyGetValue<long> ((response), "gold", 0)), 
						ModelUserMethods.ParseToDeletedId ("delete_character_form", response)), 
					ModelUserMethods.ParseToCharacterFormList ("character_form", response)), 
				ModelUserMethods.ParseToEquipmentList ("equipment", response));

			// 成功のコールバックを実行
			complete.Invoke();
		}

		/// <summary>
		/// エラー時のコールバック
		/// </summary>
		public override void error (HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// A null body skips the resync, but the callback still fires.
			if(response != null){
				UniqueComponent<gv>.Instance.UserData.OptionallySetCharacterFormList (
					ModelUserMethods.ParseToCharacterFormList ("character_form", response)); 
			}
			// 処理終了を外部に通知
			complete.Invoke();
		}
	}
}
