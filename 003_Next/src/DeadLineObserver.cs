/*
 * Tracks boss enemies and turns a deadline arrival into a phase change. AddBossEnemy attaches a
 * DeadLineBehaveStateMachine to each boss, gives it this observer, the enemy, the deadline
 * position and the move distance, and registers it with the combo controller; Notify then switches
 * to the DeadLine phase.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	public class DeadLineObserver : MonoBehaviour
	{
		[SerializeField]
		private ComboCtrl RefComboCtrl;

		[SerializeField]
		private Vector3 DeadLinePosition = new Vector3(-1.0f, 0.0f, 0.0f);

		[SerializeField]
		private Vector3 MoveDistance = new Vector3(2.0f, 0.0f, 0.0f);

		private List<EnemyCtrl> bossEnemies = new List<EnemyCtrl>();

		public void AddBossEnemy(EnemyCtrl enemy)
		{ 
			this.bossEnemies.Add (enemy);

			var behaveStateMachine = enemy.gameObject.AddComponent<DeadLineBehaveStateMachine>();
			behaveStateMachine.Observer = this;
			behaveStateMachine.Ctrl = enemy;
			behaveStateMachine.ArrivePosition = this.DeadLinePosition;
			behaveStateMachine.MoveDistance = this.MoveDistance;

			this.RefComboCtrl.BossEnemies.Add (behaveStateMachine);
		}

		public void RemoveBossEnemies()
		{
			var playerCombo = UiBattleReferenceHolder.ReferenceHolder<ComboCtrl, UiBattleReferenceHolder.ReferencePlayerComboCtrl>.RefComponent;
			playerCombo.BossEnemies.Clear ();

			this.bossEnemies.Clear ();
		}

		public void Notify()
		{
			this.OnArrivedDeadLine ();
		}

		private void OnArrivedDeadLine()
		{
			// Only the Active phase changes to DeadLine, so a second Notify after the switch does
			// nothing.
			if (PhaseManager.Instance.NowPhaseType != Constant.PhaseType.Active) {
				return;
			}

			PhaseManager.Instance.ChangePhase (Constant.PhaseType.DeadLine);
		}
	}
}
