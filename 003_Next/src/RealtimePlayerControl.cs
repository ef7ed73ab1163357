using System;
using Bellero;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The figure of one user of the town (a child of RealtimePlayerAllControl named by the user
	/// id): walks to where the user's realtime data says, plays the user's action, and goes when
	/// the user has left the town.
	/// </summary>
	[RequireComponent(typeof(NavMeshAgent))]
	public class RealtimePlayerControl : TownCharacterBaseControl
	{
		/// <summary>The walk of a figure on its navigation agent.</summary>
		public class NavigationController
		{
			private readonly NavMeshAgent agent;

			public NavigationController(NavMeshAgent agent)
			{
				this.agent = agent;
			}

			public void navAgentStart(Vector3 target, float moveSpeed)
			{
				agent.enabled = true;
				agent.speed = moveSpeed;
				agent.SetDestination(target);
			}

			public void naviStop()
			{
				agent.SetDestination(agent.transform.position);
			}

			/// <summary>True while the figure is further than stopDistance from where it walks (still moving when no distance is given).</summary>
			public bool IsMove(float? stopDistance = null)
			{
				if (!agent.enabled)
				{
					return false;
				}
				return !TownUtility.Near(agent.transform.position, agent.destination, stopDistance ?? 0.01f);
			}

			public void Enable(bool flag)
			{
				agent.enabled = flag;
			}
		}

		private NavigationController navigation;
		private int moveCount;
		private long motion;

		public long UserId { get; private set; }

		public NavigationController NavigationCtrl
		{
			get { return navigation ?? (navigation = new NavigationController(GetComponent<NavMeshAgent>())); }
		}

		/// <summary>The user's yell (true) or its cancelling (false), at the end of a yell action.</summary>
		public event Action<bool> YellEvent;

		public void Initialize(RealtimePlayerAllControl allControl, RealTimeData data, bool detailFlag)
		{
			UserId = data.UserId;
			moveCount = data.MoveCount;
			motion = data.Motion;
			transform.position = new Vector3(data.TargetPositionX, data.TargetPositionY, data.TargetPositionZ);
			SetCharacterInfo(new TownCharacterData
			{
				UniqId = TownUtility.GetUniqId(TownUtility.TownCharacterType.PLAYER, data.UserId),
				UserId = data.UserId,
				Name = data.UserData.Name,
				Sex = (int)data.UserData.BaseType,
				CustomCharInfo = data.UserId == UniqueComponent<gv>.Instance.UserData.UserId ? LocalData.data.characterInfo : null,
			});
			ChangePlayerObject(detailFlag);
		}

		private void Update()
		{
			RealTimeData data = Singleton<RealTimeDataControl, RealTimeDataControl.Traits>.Instance.GetUserData(UserId);
			if (data == null)
			{
				// The user has left the town.
				gameObject.name = string.Empty;
				Destroy(gameObject);
				return;
			}
			var target = new Vector3(data.TargetPositionX, data.TargetPositionY, data.TargetPositionZ);
			// Each move sent starts the walk, also one sent again to the spot of a walk stopped short.
			if (data.MoveCount != moveCount)
			{
				moveCount = data.MoveCount;
				NavigationCtrl.navAgentStart(target, data.MoveSpeed > 0f ? data.MoveSpeed : 1f);
			}
			if (data.Motion != motion)
			{
				motion = data.Motion;
				PlayMotion((TownCharacterAnimation.AnimationName)motion);
			}
		}

		public float GetBodyHeight()
		{
			RealTimeData data = Singleton<RealTimeDataControl, RealTimeDataControl.Traits>.Instance.GetUserData(UserId);
			if (data == null)
			{
				return TownUtility.BodyHeight(Constant.BaseModelType.Man, 0);
			}
			return TownUtility.BodyHeight((Constant.BaseModelType)data.UserData.BaseType, (Constant.Character.BodySize)data.UserData.BodySize);
		}

		public void YellEventCall(bool yelled)
		{
			if (YellEvent != null)
			{
				YellEvent(yelled);
			}
		}

		/// <summary>Takes the tap colliders off the figure.</summary>
		public void DeleteCollider2D()
		{
			foreach (Collider2D collider in GetComponentsInChildren<Collider2D>(true))
			{
				Destroy(collider);
			}
		}
	}
}
