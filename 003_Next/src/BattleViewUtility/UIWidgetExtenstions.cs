/*
 * Extension helpers that show or hide a UI widget through its alpha alone, and compare floats and
 * vectors within the tolerance Constant.DeltaForEquarlValue. Visibility is read back by testing
 * alpha against zero with that same tolerance.
 */
using UnityEngine;

namespace Next.BattleViewUtility
{
	static class UIWidgetExtenstions
	{
		/// <summary>
		///ビューを表示させる
		/// </summary>
		/// <param name="Enable">true:表示 false：非表示</param>
		public static void SetEnable(this UIWidget Target, bool Enable)
		{
			// Only alpha changes, so any in-between alpha set elsewhere is replaced by exactly 0
			// or 1.
			if (Enable)
			{
				//可視化
				Target.alpha = 1f;
			}
			else
			{
				//非可視化
				Target.alpha = 0f;
			}
		}

		/// <summary>
		/// ビューの表示反転をさせる
		/// </summary>
		/// <param name="Enable">true:表示状態 false：非表示状態</param>
		public static void SetEnableInOpposite(this UIWidget Target, bool Enable)
		{
			//現在の状態を取得
			var current = Target.IsEnable();

			// すでに処理したいと思っていた状態になっていれば処理しない
			if (current == Enable) { return; }

			//有効化無効化
			Target.SetEnable(Enable);
		}

		//パラメータを表示させているか
		public static bool IsEnable(this UIWidget Target)
		{
			// An alpha within the tolerance of 0 counts as hidden; anything further from 0,
			// including a partial fade, counts as shown.
			if (IsEquarl(Target.alpha, 0f))
			{
				return false;
			}
			return true;
		}

		public static bool IsEquarl(this float LeftHand, float RightHand)
		{
			if (Mathf.Abs(LeftHand - RightHand) < Constant.DeltaForEquarlValue)
			{
				return true;
			}
			return false;
		}

		public static bool IsEquarlPosition(this Vector3 LeftHand, Vector3 RightHand)
		{
			// Components are compared one at a time, so each must lie within the tolerance; there
			// is no combined distance test.
			if (!IsEquarl(LeftHand.x, RightHand.x))
			{
				return false;
			}
			if (!IsEquarl(LeftHand.y, RightHand.y))
			{
				return false;
			}
			if (!IsEquarl(LeftHand.z, RightHand.z))
			{
				return false;
			}
			return true;
		}

		public static bool IsEquarlPosition(this Vector2 LeftHand, Vector2 RightHand)
		{
			if (!IsEquarl(LeftHand.x, RightHand.x))
			{
				return false;
			}
			if (!IsEquarl(LeftHand.y, RightHand.y))
			{
				return false;
			}
			return true;
		}
	}
}
