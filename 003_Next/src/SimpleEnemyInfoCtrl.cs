/*
 * Builds and drives a compact info panel for each enemy. Awake publishes the most recently
 * awakened instance as Instance. CreateInfo makes a boss or normal panel for each enemy under this
 * object, initializes it and reorders all panels. The list overload destroys the existing panels
 * first; the single-enemy overload appends. Each frame, Update calls UpdateLoop and
 * CheckTargetEnemy with the selector's current target on every panel that is not null.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Next
{
	public class SimpleEnemyInfoCtrl : MonoBehaviour
	{
		/// <summary>敵の情報</summary>
		[SerializeField]
		private UiSimpleEnemyInfo normalEnemyInfoPrefab;
		[SerializeField]
		private UiSimpleEnemyInfo bossEnemyInfoPrefab;

		/// <summary>生成した敵情報</summary>
		private List<UiSimpleEnemyInfo> enemyInfoList = new List<UiSimpleEnemyInfo>();

		/// <summary>情報をまとめたものを管理する</summary>
		public static SimpleEnemyInfoCtrl Instance{ get; private set; }

		private void Awake()
		{
			Instance = this;
		}

		private void Update()
		{
			// ターゲットの敵を取得
			var targetEnemy = BattleUtility.Instance.EnemySelector.TargetCharacter;
			
			for(var i = 0; i < this.enemyInfoList.Count; i++)
			{
				// Destroyed Unity objects compare equal to null, so panels destroyed elsewhere are
				// skipped but stay in the list until RemoveInfo.
				if(this.enemyInfoList[i] == null) continue;

				this.enemyInfoList[i].UpdateLoop();
				this.enemyInfoList[i].CheckTargetEnemy(targetEnemy);
			}	
		}

		/// <summary>
		/// Enemy情報リストを元に、素早く敵の状態が見れるUIを生成する
		/// </summary>
		public void CreateInfo(List<CharacterCtrl> enemyList)
		{
			this.RemoveInfo();

			for(var i = 0; i < enemyList.Count; i++)
			{
				// 生成
				this.Create(enemyList[i]);
			}

			// ソート
			this.ChangeSortOrder();
		}

		public void CreateInfo(CharacterCtrl enemy)
		{
			// 生成
			this.Create(enemy);

			// ソート
			this.ChangeSortOrder();
		}

		/// <summary>
		/// Enemy情報を消す
		/// </summary>
		public void RemoveInfo()
		{
			for(var i = 0; i < this.enemyInfoList.Count; i++)
			{
				if(this.enemyInfoList[i] == null) continue;

				// UI削除
				Destroy(this.enemyInfoList[i].gameObject);
			}

			this.enemyInfoList.Clear();
		}

		/// <summary>
		/// Enemy情報を生成する
		/// </summary>
		private void Create(CharacterCtrl enemy)
		{
			UiSimpleEnemyInfo createObj = null;
			// A null EnemyProperty falls back to the normal prefab.
			if(enemy.EnemyProperty != null && enemy.EnemyProperty.IsBoss)
			{
				createObj = Instantiate(this.bossEnemyInfoPrefab) as UiSimpleEnemyInfo;
			}
			else
			{
				createObj = Instantiate(this.normalEnemyInfoPrefab) as UiSimpleEnemyInfo;
			}

			// 生成したインスタンスの親を設定
			createObj.transform.SetParent(this.gameObject.transform);

			// UI表示用に位置調整をする
			createObj.transform.localPosition = new Vector3(createObj.transform.localPosition.x, createObj.transform.localPosition.y, -70);
			// After parenting, the local z is forced to -70 and the scale reset to one; local x
			// and y are kept.
			createObj.transform.localScale = Vector3.one;

			createObj.Initialize(enemy);
			this.enemyInfoList.Add(createObj);

		}

		/// <summary>
		/// Panels are ordered by the enemy's initial z, highest first, and each panel's list index
		/// becomes its sort order. For initial z values 5, 2 and 8, the panels get 0, 1 and 2 in
		/// the order 8, 5, 2.
		/// </summary>
		private void ChangeSortOrder()
		{
			// 敵の初期位置のZ軸値の高い順に並び替える
			this.enemyInfoList = this.enemyInfoList.OrderByDescending(data => data.Enemy.InitialPositon.z).ToList();
			for(var i = 0; i < this.enemyInfoList.Count; i++)
			{
				this.enemyInfoList[i].ChangeSortOrder(i);
			}
		}
	}
}
