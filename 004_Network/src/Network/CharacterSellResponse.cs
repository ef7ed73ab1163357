/*
 * Handles a character sale reply. Success exposes the truncation flag and list to the caller and
 * updates gold, the character-form piece count and the deleted forms in the shared user data.
 * Error resyncs gold and the character forms. Both paths finish by invoking the completion
 * callback.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;
using Model;
using Model.Master;

namespace Network
{
	/// <summary>
	/// キャラクター売却のレスポンス
	/// </summary>
	public class CharacterSellResponse : ResponseBase
	{
		public long TruncationFlg {
			get ; private set;
		}

		/// <summary>
		/// Both truncation properties are written only in success, so after an error they keep
		/// their defaults.
		/// </summary>
		public List<Model.Truncation> TruncationList {
			get ; private set;
		}
		
		/// <summary>
		/// SucceedMessage取得後のコールバック
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// Read with a default of 0. The list below is parsed by applying createTruncation to
			// each entry.
			TruncationFlg = ModelsUtil.ModelsHelper.OptionallyGetValue<long> ((response), "truncation_flg", 0);
			TruncationList = ModelUserMethods.ParseToList<Model.Truncation>("truncation_list", response,
				(a) => { return Truncation.createTruncation(a);});

			// The calls run in this order: SetGold, SetCharacterFormPiece, then
			// RemoveCharacterForm. Gold and piece count both use 0 as their default.
			ModelUtilsExtensionMethodsAtGeneratedCode.RemoveCharacterForm(
				ModelUtilsExtensionMethodsAtGeneratedCode.SetCharacterFormPiece (
                    ModelUtilsExtensionMethodsAtGeneratedCode.SetGold (
                        UniqueComponent<gv>.Instance.UserData, 
					ModelsUtil.ModelsHelper.OptionallyGetValue<long> ((response), "gold", 0)), 
					ModelsUtil.ModelsHelper.OptionallyGetValue<long> ((response), "character_form_piece", 0)), 
				ModelUserMethods.ParseToDeletedId ("delete_character_form", response)); 

			// 成功のコールバックを実行
			complete.Invoke();
		}

		/// <summary>
		/// エラー時のコールバック
		/// </summary>
		public override void error (HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// Unlike the other error handlers there is no null check on the reply. Gold keeps its
			// local value when the key is absent.
			UniqueComponent<gv>.Instance.UserData.
                    SetGold (ModelsUtil.ModelsHelper.OptionallyGetValue<long>((response), "gold", UniqueComponent<gv>.Instance.UserData.Gold)).
                    OptionallySetCharacterFormList (ModelUserMethods.ParseToCharacterFormList ("character_form", response));

			// 処理終了を外部に通知
			complete.Invoke();
		}
	}
}
