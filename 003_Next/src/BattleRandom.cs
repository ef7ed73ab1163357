/*
 * Keeps two repeatable random streams for battle, one for general rolls and one for target choice,
 * each driven by its own seed counter. Each draw seeds UnityEngine.Random with the counter, takes
 * one value, adds 1 to the counter and puts the global seed back. The same starting seeds
 * therefore give the same sequence, and other users of UnityEngine.Random keep their own state.
 */
using Bellero;
using System;
using UnityEngine;

namespace Next
{
	public static class BattleRandom
	{
		public class Seed
		{
			public int RandomSeed { get; set; }	//ランダムシード値
			public int StartSeed { get; set; }	//戦闘開始時のシード値
		}

		public static Seed _BattleSeed = new Seed();
		public static Seed _TargetSeed = new Seed();

		//----[Method]-------------------------------------------
		/**
		 * @brief 戦闘開始時のシード値を初期化
		 **/
		public static void InitializeBattleRandomSeed()
		{
			//ランダムなシード値を生成
			_BattleSeed.RandomSeed = UnityEngine.Random.Range(0, 1000);
			// StartSeed keeps the initial value, while draws change only RandomSeed.
			_BattleSeed.StartSeed = _BattleSeed.RandomSeed;

			_TargetSeed.RandomSeed = UnityEngine.Random.Range(0, 1000);
			_TargetSeed.StartSeed = _TargetSeed.RandomSeed;
		}

		/**
		 * @brief 引数を設定
		 **/
		public static void InitializeBattleRandomSeed( int seed )
		{
			// Only RandomSeed is set here, so StartSeed keeps whatever value it had before.
			_BattleSeed.RandomSeed = seed;
		}

		public static void InitializeTargetRandomSeed( int seed )
		{
			_TargetSeed.RandomSeed = seed;
		}

		/**
		 *  @brief 乱数を取得
		 **/
		public static float GetRandom(float min, float max)
		{
			//現在のグローバルなシード値を保存
			int beforeSeed = UnityEngine.Random.seed;

			//戦闘中なのでバトル用のシード値に切り替える
			UnityEngine.Random.seed = _BattleSeed.RandomSeed;

			//この値を返す
			float returnValue = UnityEngine.Random.Range(min, max);

			//1上げる
			_BattleSeed.RandomSeed += 1;

			//グローバルのシード値を戻す
			UnityEngine.Random.seed = beforeSeed;

			return returnValue;
		}

		/**
		 * @brief 対象決定用の乱数を取得
		 **/
		public static int GetTargetRandom( int min, int max )
		{
			//現在のグローバルなシード値を保存
			int beforeSeed = UnityEngine.Random.seed;

			//対象決定用のシード値に切り替える
			UnityEngine.Random.seed = _TargetSeed.RandomSeed;

			//この値を返す
			int returnValue = UnityEngine.Random.Range(min, max);
 
			//1上げる
			_TargetSeed.RandomSeed += 1;

			//グローバルのシード値を戻す
			UnityEngine.Random.seed = beforeSeed;

			// The integer Range excludes max, so (0, 3) yields 0, 1 or 2.
			return returnValue;
		}
	}
}
