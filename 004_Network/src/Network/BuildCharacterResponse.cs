/*
 * Handles the reply to a character build. On success it appends the new character forms to
 * CharacterForm and applies the reply to the shared user data through one nested chain. Because
 * arguments are evaluated inside out, SetGold runs first and OptionallySetPlayerList runs last,
 * each call taking the previous call's result. On error it resyncs gold, character forms and
 * items, but only when a body arrived. Both paths end by invoking the completion callback.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	/// <summary>
	/// キャラクター錬成のレスポンス
	/// </summary>
	public class BuildCharacterResponse : ResponseBase
	{
		/// <summary>
		/// New forms are appended, not replaced, so this list grows if success runs twice on the
		/// same instance; the same parsed list also feeds MergeCharacterFormByMove.
		/// </summary>
		public readonly List<Model.User.CharacterForm> CharacterForm = new List<Model.User.CharacterForm>();
	
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// 新しいキャラクター達を調べる
			var newCharacterList = ModelUserMethods.ParseToCharacterFormList("character_form", response);
			this.CharacterForm.AddRange (newCharacterList);

			// The chain runs in this order: SetGold, RemoveCharacterForm, the three ByMove merges,
			// then the item and player updates. If the gold lookup yields null, Convert.ToInt64
			// returns 0, and SetGold receives that 0.
			ModelUtilsExtensionMethodsAtGeneratedCode.
				OptionallySetPlayerList (		// オプションでプレイヤー情報を更新
					ModelUtilsExtensionMethodsAtGeneratedCode.
					OptionallySetItemList (		// オプションでアイテムリストを更新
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
											ModelUtilsExtensionMethodsAtGeneratedCode.
											SetGold (  // ゴールドを設定
												UniqueComponent<gv>.Instance.UserData, 
												System.Convert.ToInt64 (
													ModelsUtil.ModelsHelper.
													TryGetValue<string, object> (response, "gold")  //ゴールド
												)
											), 
											ModelUserMethods.ParseToDeletedId ("delete_character_form", response)  //削除対象のキャラクターのid
										), 
										newCharacterList  //生成したキャラクターのリスト
									), 
									ModelUserMethods.ParseToEquipmentList ("equipment", response)  //装備リスト
								), 
								ModelUserMethods.ParseToPartyList ("party", response)   //パーティリスト
							), 
							ModelUserMethods.ParseToSkillList ("skill", response)   //スキルリスト
						), 
						ModelUserMethods.ParseToItemList ("item", response)     //アイテムリスト
						),                              
						ModelsUtil.ModelsHelper.EmptyToNull (ModelUserMethods.ParseToPlayer ("player", response))    //プレイヤー情報
			);

			// 処理終了を外部に通知
			complete.Invoke();
		}
	
		public override void error(HttpRequestCompleteCallback complete, string resultCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// With a null body there is nothing to resync, so only the callback fires.
			if (response != null) {
				// The ternary skips SetGold when the gold lookup is null and passes the user data
				// on unchanged. Otherwise gold is set first, then the character forms, then the
				// items.
				ModelUtilsExtensionMethodsAtGeneratedCode.
					OptionallySetItemList (	     // オプションでアイテムリストを更新
						ModelUtilsExtensionMethodsAtGeneratedCode.
						OptionallySetCharacterFormList (    // オプションでキャラクターリストを更新
							ModelsUtil.ModelsHelper.TryGetValue<string, object> (response, "gold") == null
							? UniqueComponent<gv>.Instance.UserData
							: ModelUtilsExtensionMethodsAtGeneratedCode.
							SetGold (      // ゴールドを設定
								UniqueComponent<gv>.Instance.UserData, 
								System.Convert.ToInt64 (
									ModelsUtil.ModelsHelper.
									TryGetValue<string, object> (response, "gold")
									)
								), 
							ModelUserMethods.ParseToCharacterFormList ("character_form", response) 
							), 
						ModelUserMethods.ParseToItemList ("item", response)     //アイテムリスト
					);                              
				
			}
		
			// 処理終了を外部に通知
			complete.Invoke();
		}
	}
}
