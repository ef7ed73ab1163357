/*
 * Handles a character composition reply. Success sets gold directly and records the success type.
 * It then removes consumed forms and merges the moved character forms, equipment, parties and
 * skills into the shared user data, in that order. Error updates gold and the character forms when
 * a body arrived. Both paths end with the completion callback.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	/// <summary>
	/// キャラクター合成のレスポンス
	/// </summary>
	public class ComposeCharacterResponse : ResponseBase
	{
		/// <summary>
		/// Keeps its previous value when success_type is absent; on a fresh instance that value is
		/// 0.
		/// </summary>
		public long successType;

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			object obj;

			// プレイヤー情報を更新
			if (response.TryGetValue ("gold", out obj))
			{
				// The unboxing cast needs a boxed long; an int or double stored under gold throws
				// InvalidCastException.
				UniqueComponent<gv>.Instance.UserData.Gold = (long)obj;
			}
			
			// 合成に成功したのか失敗したのか
			if (response.TryGetValue ("success_type", out obj))
			{
				this.successType = (long)obj;
			}

			// The calls run in this order: RemoveCharacterForm, MergeCharacterFormByMove,
			// MergeEquipmentByMove, MergePartyByMove, MergeSkillByMove. Each receives the previous
			// result, and gold was already written above, outside this chain.
			ModelUtilsExtensionMethodsAtGeneratedCode.
				MergeSkillByMove (      // 移動済みのスキルリストで上書きします（移動による新規分を追加、既存分は上書き）
					ModelUtilsExtensionMethodsAtGeneratedCode.
					MergePartyByMove (      // 移動済みのパーティリストで上書きします（移動による新規分を追加、既存分は上書き）
						ModelUtilsExtensionMethodsAtGeneratedCode.
						MergeEquipmentByMove (   // 移動済みの装備リストで上書きします（移動による新規分を追加、既存分は上書き）
							ModelUtilsExtensionMethodsAtGeneratedCode.
							MergeCharacterFormByMove (   // 移動済みのキャラクターリストで上書きします（移動による新規分を追加、既存分は上書き）
						        ModelUtilsExtensionMethodsAtGeneratedCode.
								RemoveCharacterForm (        // キャラクターリストから指定されたIDのキャラクターを削除します
							        UniqueComponent<gv>.Instance.UserData, 
						            ModelUserMethods.ParseToDeletedId ("delete_character_form", response)  //削除対象のキャラクターのid
						        ), 
								ModelUserMethods.ParseToCharacterFormList ("character_form", response)  //生成したキャラクターのリスト
						    ), 
						    ModelUserMethods.ParseToEquipmentList ("equipment", response)  //装備リスト
						), 
						ModelUserMethods.ParseToPartyList ("party", response)   //パーティリスト
					), 
					ModelUserMethods.ParseToSkillList ("skill", response)   //スキルリスト
				);                              
			
			// 処理終了を外部に通知
			complete.Invoke();
		}

		public override void error(HttpRequestCompleteCallback complete, string resultCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			if (response != null) {
				object obj;

				// プレイヤー情報を更新
				if (response.TryGetValue ("gold", out obj))
				{
					// A missing "gold" key leaves local gold untouched here.
					UniqueComponent<gv>.Instance.UserData.Gold = (long)obj;
				}

				// Runs whenever a body exists, whether or not gold was present.
				UniqueComponent<gv>.Instance.UserData.
					OptionallySetCharacterFormList (ModelUserMethods.ParseToCharacterFormList ("character_form", response));
			}

			// 処理終了を外部に通知
			complete.Invoke();
		}
	}
}
