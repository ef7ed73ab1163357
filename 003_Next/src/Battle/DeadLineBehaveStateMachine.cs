using UnityEngine;

namespace Next
{
	/// <summary>
	/// デッドラインへ向かうボスの動き: each time the player's combo breaks the boss steps
	/// MoveDistance toward ArrivePosition; when it gets there the observer is told.
	/// </summary>
	public class DeadLineBehaveStateMachine : MonoBehaviour
	{
		/// <summary>一歩の移動時間(秒, plain value)</summary>
		private const float MoveTime = 1.0f;

		public DeadLineObserver Observer { get; set; }

		public EnemyCtrl Ctrl { get; set; }

		public Vector3 ArrivePosition { get; set; }

		public Vector3 MoveDistance { get; set; }

		public void Advance()
		{
			if (Ctrl == null || Ctrl.Status.IsDying)
			{
				return;
			}
			Ctrl.DeadLinePosition = ArrivePosition;
			var step = Vector3.MoveTowards(Ctrl.transform.localPosition, ArrivePosition, MoveDistance.magnitude);
			Ctrl.MoveCtrl.SetMovePosition(step, MoveTime, (moved) =>
			{
				if ((Ctrl.transform.localPosition - ArrivePosition).sqrMagnitude < 0.0001f)
				{
					Observer.Notify();
				}
			});
		}
	}
}
