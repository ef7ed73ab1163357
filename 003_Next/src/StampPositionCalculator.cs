/*
 * Picks display positions for chat stamps and one-tap messages. CalcStampRandomPosition places
 * each new item roughly opposite the previous one, inside a rectangle shrunk by the item's maximum
 * size. While a chat list is open it uses a narrower, right-shifted rectangle. The previous angle
 * is static state shared by every caller, and Reset seeds it with a random angle.
 * CalcStampPositionForAnchor instead offsets from the anchor by the item width in battle, plus a
 * small shake.
 */
using UnityEngine;

namespace Next
{
	/// <summary> スタンプの表示位置を計算 </summary>
	public class StampPositionCalculator
	{
		public class StampPositionInfo
		{
			public float Radian;
			public Vector3 Position;
		}

		private class StampRangeInfo
		{
			public float width;
			public float height;
			public Vector2 center;
		}

		private static StampPositionInfo lastPosInfo = new StampPositionInfo();

		private static readonly StampRangeInfo broadRangeInfo = new StampRangeInfo()
		{
			width = 1000f,
			height = 680f,
			center = Vector2.zero,
		};

		private static readonly StampRangeInfo narrowRangeInfo = new StampRangeInfo()
		{
			width = 710f,
			height = 680f,
			center = new Vector2(160f, 0f),
		};

		/// <summary> 今回生成された角度に加算する範囲 1.2πrad </summary>
		private static readonly float addRadianRange = Mathf.PI * 1.2f;

		/// <summary> スタンプ表示の最大サイズ </summary>
		private static readonly Vector2 stampMaxSize = new Vector2(180f, 180f);

		/// <summary> ワンタップ表示で、Stampの時より横幅が広いので最大サイズを合わせる </summary>
		private static readonly Vector2 oneTapChatMaxSize = new Vector2(360f, 90f);

		/// <summary> 配置vec上にさらに乱数を載せる </summary>
		private static readonly Vector2 slightShakeSize = new Vector2(96f, 96f);

		/// <summary> スタンプ位置計算用の保存値を初期化 </summary>
		public static void Reset()
		{
			lastPosInfo.Radian = Random.value * Mathf.PI * 2f;
			lastPosInfo.Position = Vector3.zero;
		}

		public static Vector3 CalcStampPositionForAnchor(Constant.ChatCategory Category)
		{
			Vector3 vec = Vector3.zero;

			// 戦闘中ならスタンプ左端をアンカーに合わせる
			if (BattleOptionSetting.IsBattleScene)
			{
				if (Category == Constant.ChatCategory.OneTap)
				{
					// In battle the offset is the full item width, 360 for one-tap or 180 for a
					// stamp, so the item's left edge sits at the anchor; outside battle only the
					// shake applies.
					vec.x += oneTapChatMaxSize.x;
				}
				else if (Category == Constant.ChatCategory.Stamp)
				{
					vec.x += stampMaxSize.x;
				}
			}

			vec += CalcSlightShake();

			return vec;
		}

		/// <summary> スタンプ表示位置計算 </summary>
		public static Vector3 CalcStampRandomPosition(Constant.ChatCategory Category)
		{
			Vector3 vec = Vector3.zero;

			// radián 描画配置角
			float radian = CalcRandomRadian();

			// スタンプ最大値で確保した範囲から乱数で座標を決める処理へ
			Vector2 adjustSize = (Category == Constant.ChatCategory.OneTap) ? oneTapChatMaxSize : stampMaxSize;
			// For example, the narrow range with a 180×180 stamp gives center (250, -90), width
			// 530 and height 500. The broad range with a 360×90 one-tap gives center (180, -45),
			// width 640 and height 590.
			StampRangeInfo rangeInfo = !StampListSwitcher.IsChatListClose ? CalcRangeAdjustStampSize(narrowRangeInfo, adjustSize) : CalcRangeAdjustStampSize(broadRangeInfo, adjustSize);
			Vector2 randomLength = Vector2.one;

			// 範囲の長さから乱数で決めた位置を算出
			randomLength.x = CalcRandomLength01() * rangeInfo.width * 0.5f;
			randomLength.y = CalcRandomLength01() * rangeInfo.height * 0.5f;
			vec.x = randomLength.x * Mathf.Cos(radian) + rangeInfo.center.x;
			vec.y = randomLength.y * Mathf.Sin(radian) + rangeInfo.center.y;

			// 前回範囲値の更新
			lastPosInfo.Radian = radian;
			lastPosInfo.Position = vec;

			return vec;
		}

		/// <summary> 常時ブレ </summary>
		public static Vector3 CalcSlightShake()
		{
			Vector2 tempVec = slightShakeSize;
			// Each axis is uniform over 0 to 96 minus 48, giving a shake in the range -48 to 48.
			return (new Vector3(tempVec.x * CalcRandomLength01(), slightShakeSize.y * CalcRandomLength01())) - (new Vector3(slightShakeSize.x / 2, slightShakeSize.y / 2));
		}

		/// <summary> 前回の角度の反対側から±0.6πの範囲で角度を出す </summary>
		private static float CalcRandomRadian()
		{
			// With a previous angle of 0, the new angle lies between 0.4π and 1.6π. The angle is
			// never wrapped, which has no effect on cos and sin.
			float newRadian = lastPosInfo.Radian + Mathf.PI + addRadianRange * Random.Range(-0.5f, 0.5f);
			return newRadian;
		}

		/// <summary> 座標に使う乱数 : 三角関数に入れて使う値 </summary>
		private static float CalcRandomLength01()
		{
			return Random.value;
		}

		/// <summary> スタンプ最大値で確保した範囲から矩形決め </summary>
		private static StampRangeInfo CalcRangeAdjustStampSize(StampRangeInfo RangeInfo, Vector2 StampSize)
		{
			StampRangeInfo info = new StampRangeInfo();
			// The center shifts right by half the item width and down by half its height, and the
			// width and height shrink by the full item size.
			info.center = RangeInfo.center + new Vector2(StampSize.x * 0.5f, -StampSize.y * 0.5f);
			info.width = RangeInfo.width - StampSize.x;
			info.height = RangeInfo.height - StampSize.y;
			return info;
		}
	}
}
