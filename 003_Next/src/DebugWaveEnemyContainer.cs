/*
 * Singleton that keeps a list of enemy entries per wave, built from raw parameters. AddEnemyId
 * appends one entry per call. RemoveEnemyId drops every entry with the given id, and ClearEnemyId
 * empties the list.
 */
namespace Next{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using Bellero;

	//引数を上げたいときは、先にPLAに伝えてください。※wave,enemyIdは削除しないでください。
	public class DebugWaveEnemyContainer : Singleton<DebugWaveEnemyContainer, DebugWaveEnemyContainer.Traits>{

		private List<WaveEnemyInfo> waveEnemyList = new List<WaveEnemyInfo>();
		public  List<WaveEnemyInfo> WaveEnemyList
		{
			get{ return waveEnemyList; }
		}

		/// <summary>
		/// Duplicate ids are allowed; each call appends a new entry.
		/// </summary>
		public void AddEnemyId(int waveIndex,long enemyId,int level,int maxLevel,int levelUpValue,int levelUpSpan, int positionX,  int positionY, double flinchingAmount){
            waveIndex--; //ランキング大会での表示のために1加算していたので、プログラム上では0加算に戻します。
            // Clamps the index to zero after the decrement: wave 1 and wave 0 both become index 0,
            // while wave 3 becomes 2.
            waveIndex = waveIndex > 0 ? waveIndex : 0;
			WaveEnemyInfo info = new WaveEnemyInfo();
			info.waveIndex = waveIndex;
			info.enemyId = enemyId;
			info.level = level;
			info.maxLevel = maxLevel;
            info.levelUpValue = levelUpValue;
            info.levelUpSpan = levelUpSpan;
            info.positionX = positionX;
            info.positionY = positionY;
            info.flinchingAmount = flinchingAmount;

            WaveEnemyList.Add(info);
		}
		public void RemoveEnemyId(long enemyId){
            WaveEnemyList.RemoveAll(a => a.enemyId == enemyId);
		}
		public void ClearEnemyId(){
			WaveEnemyList.Clear();
		}

		#region signleton

		/// <summary>
		/// Supplies the GameObject name used for the singleton.
		/// </summary>
		public sealed class Traits : BasicTraits{
			public override string GameObjectName{
				get{ return "DebugWaveEnemyContainer"; }
			}
		}

		#endregion

		#region Class

		[Serializable]
		public class WaveEnemyInfo
		{
			/// <summary>
			/// These defaults only matter for entries built elsewhere, because AddEnemyId sets
			/// every field.
			/// </summary>
			public int waveIndex = 1;
			public long enemyId;
			public int level = 1;
			public int maxLevel = 100;
            public int levelUpValue = 0;
            public int levelUpSpan = 0;
            public int positionX = 0;
            public int positionY = 0;
            public double flinchingAmount = 0;
		}

		#endregion

	}
}
