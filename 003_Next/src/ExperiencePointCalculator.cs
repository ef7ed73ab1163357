/*
 * Turns enemy growth master data into stat increments. Initialize clears IsSetup, keeps an
 * optional callback and requests the parsed enemy experience list with this object as listener.
 * OnGetParsedEnemyExpList copies each row into paramList, sets IsSetup and runs the callback. Each
 * Get method adds up one stat's rates over all rows of a group up to a level, reads the sum as a
 * percentage, and scales the gap between a base and a max amount by it. Until the list arrives,
 * every getter returns 0.
 */
using Network;
using System;
using System.Collections.Generic;
using Model.Master;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// 敵を倒した時の経験値を計算する.
	/// </summary>
	public class ExperiencePointCalculator : MonoBehaviour, IGetParsedEnemyExpListListener
	{
		/// <summary>
		/// 準備が完了したかどうか.
		/// </summary>
		public bool IsSetup { get; set; }

		/// <summary>
		/// マスタから取得した計算用のパラメーターリスト.
		/// </summary>
		private List<ParameterSet> paramList = new List<ParameterSet>();

		/// <summary>
		/// マスタ取得後に実行する処理.
		/// </summary>
		private Action onLoaded;

		/// <summary>
		/// 戦闘用マスタ取得時のコールバック.
		/// </summary>
		public void OnGetParsedEnemyExpList(List<ParsedEnemyExp> list)
		{
			// Cleared first, so a repeated callback replaces the rows instead of adding
			// duplicates.
			this.paramList.Clear();

			foreach(ParsedEnemyExp master in list)
			{
				var param = new ParameterSet();
				param.level = (int)master.Level;
				param.group = (int)master.GroupNo;
				param.hp = master.Hp;
				param.atk = master.Atk;
				param.def = master.Def;
				param.mdef = master.Mdef;
				param.spd = master.Speed;

				this.paramList.Add(param);
			}

			// IsSetup is set before onLoaded runs, so the callback can already use the getters.
			this.IsSetup = true;

			if(this.onLoaded != null)
			{
				this.onLoaded();
			}
		}

		/// <summary>
		/// 初期化.
		/// </summary>
		/// <param name="onLoaded">マスタ読込完了時に実行する処理</param>
		public void Initialize(Action onLoaded = null)
		{
			this.IsSetup = false;
			this.onLoaded = onLoaded;

			RequestHelper.GetParsedEnemyExpList(this, null);
		}

		public int GetHP(int group, int level, int baseAmount, int maxAmount)
		{
			double amount = this.GetMasterAmount(group, level, Type.HP);
			// Worked example: rows for group 1 with hp 10 at level 1, 15 at level 2 and 20 at
			// level 3. GetHP(1, 2, 100, 300) sums 10 and 15, giving 0.25, and returns (300 - 100)
			// * 0.25 = 50. Only the increment is returned, and the cast truncates toward zero.
			return (int)((maxAmount - baseAmount) * amount);
		}

		public int GetATK(int group, int level, int baseAmount, int maxAmount)
		{
			var amount = this.GetMasterAmount(group, level, Type.ATK);
			return (int)((maxAmount - baseAmount) * amount);
		}

		public int GetDEF(int group, int level, int baseAmount, int maxAmount)
		{
			var amount = this.GetMasterAmount(group, level, Type.DEF);
			return (int)((maxAmount - baseAmount) * amount);
		}

		public int GetMDEF(int group, int level, int baseAmount, int maxAmount)
		{
			var amount = this.GetMasterAmount(group, level, Type.MDEF);
			return (int)((maxAmount - baseAmount) * amount);
		}

		public int GetSPD(int group, int level, int baseAmount, int maxAmount)
		{
			var amount = this.GetMasterAmount(group, level, Type.SPD);
			return (int)((maxAmount - baseAmount) * amount);
		}

		/// <summary>
		/// ステータス増加割合.
		/// </summary>
		/// <returns>増幅用の率</returns>
		private double GetMasterAmount(int group, int level, Type type)
		{
			// Before the master data arrives the rate is 0, so every getter returns 0.
			if(this.IsSetup == false) return 0;

			// ステータスの増幅用の率。
			var amount = 0.0d;

			// 指定した敵グループの指定したレベル以下のデータを抜き出す
			var dataList = this.paramList.FindAll(a => a.group == group && a.level <= level);
			// FindAll keeps every row of the group at or below the level, not just the exact
			// level; no match leaves the rate at 0.
			foreach(var data in dataList)
			{
				switch(type)
				{
				case Type.HP:
					amount += data.hp;
					break;

				case Type.ATK:
					amount += data.atk;
					break;

				case Type.DEF:
					amount += data.def;
					break;

				case Type.MDEF:
					amount += data.mdef;
					break;

				case Type.SPD:
					amount += data.spd;
					break;
				} // switch
			} // for

			// The summed values are percentages, so 25 becomes 0.25.
			return amount * 0.01;
		}

		/// <summary>
		/// パラメータ算出用のModel.
		/// </summary>
		private class ParameterSet
		{
			public int group;
			public int level;
			public double hp;
			public double atk;
			public double def;
			public double mdef;
			public double spd;
		}

		/// <summary>
		/// 計算タイプ.
		/// </summary>
		private enum Type
		{
			HP,
			ATK,
			DEF,
			MDEF,
			SPD
		}
	}
}
