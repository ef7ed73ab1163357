/*
 * Refreshes the selected enemy's attribute and enchant icons when the selection changes. Start
 * finds both icon components under the serialized status UI root once. Update compares the
 * selected status with the last one seen and sets the icons up again only when it differs.
 */
using System;
using UnityEngine;

namespace Next
{
	public class EnemyViewInitializer : MonoBehaviour
	{
		#region フィールド

		[SerializeField]
		private EnemyViewReference enemyView;

		private CharacterStatus lastSelectedEnemy;
		#endregion

		#region MonoBehaviourメソッド
		void Start()
		{
			this.RegistEnemyViewReference();
		}

		// Update is called once per frame
		void Update()
		{
			this.SetupEnemyView();
		}

		#endregion

		#region プライベートメソッド

		private void SetupEnemyView()
		{
			// The casts to object make this a reference comparison, so an == overload cannot
			// change it; switching the selection to null also counts as a change.
			var enemyStatus = BattleViewData.ToReadInstance.SelectedEnemyStatus;

			// 状態の変化がなければ、初期化しない.
			if((object)enemyStatus == (object)this.lastSelectedEnemy) return;

			this.InitializeEnemyView();

			// Stored even when the status or enemyView is null, so the same selection is not
			// processed again next frame.
			this.lastSelectedEnemy = BattleViewData.ToReadInstance.SelectedEnemyStatus;
		}

		/// <summary>
		/// 敵View初期化処理.
		/// </summary>
		private void InitializeEnemyView()
		{
			var enemyStatus = BattleViewData.ToReadInstance.SelectedEnemyStatus;
			if (enemyStatus == null)
			{
				return;
			}

			if (this.enemyView == null)
				return;

			// 属性アイコン
			this.enemyView.RefAttribute.Setup(enemyStatus.Element);

			// エンチャントアイコン
			this.enemyView.RefEnchant.Setup(enemyStatus);
		}

		/// <summary>
		/// ターゲット敵Viewのアイコン参照登録.
		/// </summary>
		private void RegistEnemyViewReference()
		{
			// Requires enemyView and its root to be assigned in the inspector.
			// GetComponentInChildren without arguments skips inactive children, so the icons must
			// be active at Start.
			var statusUI = this.enemyView.RefStatusUIRoot;

			this.enemyView.RefAttribute = statusUI.GetComponentInChildren<UiAttributeIcon>();
			this.enemyView.RefEnchant = statusUI.GetComponentInChildren<UiEnchantIconCreator>();
		}
		#endregion

		#region プライベートクラス
		/// <summary>
		/// 敵View用パーツ参照情報.
		/// </summary>
		[Serializable]
		private class EnemyViewReference
		{
			public GameObject RefStatusUIRoot;	// ステータス、Hpバー等UIを持ってるルート
			/// <summary>
			/// Not serialized: filled at runtime by RegistEnemyViewReference.
			/// </summary>
			[NonSerialized]
			public UiAttributeIcon RefAttribute;	// 敵属性アイコン
			[NonSerialized]
			public UiEnchantIconCreator RefEnchant;	// 敵エンチャントアイコン
		}
		#endregion
	}
}
