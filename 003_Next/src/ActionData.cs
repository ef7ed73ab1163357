/*
 * Per-action arguments and the list of action kinds, plus a display-name lookup for each kind.
 */
using UnityEngine;

namespace Next
{
	// アクションで複数いるデータクラス
	public class ActionData
	{
		public PurposeType PurposeId;											// 目的ID、ヤるinfacyかコンパニオン引数で変わる変数たち
		public long Arg1;
		public long Arg2;
		public string ArgStr1;
		public Vector3 Target;													// ターゲット座標
		public GameObject TargetObject;											// ターゲットゲームオブジェクト

		// ゲーム中のアクション一覧
		public enum PurposeType
		{
			None = 0,
			Yell,
			Walk,
			Placement,
			PlacementAnimal,
		}
	}
	
	// 目的表示名
	internal static class PurposeTypeExt
	{
		public static string DisplayName(this ActionData.PurposeType pType)
		{
			string[] typeStr = {"",
				"Yell",
				"Walk",
				"Placement",
				"PlacementAnimal"
			};

			// The array is indexed by the enum's integer value, so its order must match
			// PurposeType; None gives an empty string and a value outside 0 to 4 throws.
			return typeStr[(int)pType];
		}
	}

	// ActionWalkはデータいらないのでただのクラス

}
