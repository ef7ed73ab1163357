/*
 * Keeps battle effects under one child transform per effect kind, named after that kind and
 * created on first request. Callers can parent effects there or act on every effect of one kind.
 */
using System;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// 戦闘エフェクトの親: one child for each kind of effect.
	/// </summary>
	public class BattleEffectTree : MonoBehaviour
	{
		public enum EffectType
		{
			HitEffect,
			OtherEffect,
		}

		public Transform GetTransform(EffectType type)
		{
			var child = transform.Find(type.ToString());
			if (child == null)
			{
				child = new GameObject(type.ToString()).transform;
				child.SetParent(transform, false);
			}
			return child;
		}

		/// <summary>その種類のエフェクトすべてに行う</summary>
		public void ExecuteAction(EffectType type, Action<EffectCtrl> action)
		{
			// The true argument makes the search reach inactive effects as well.
			foreach (var effect in GetTransform(type).GetComponentsInChildren<EffectCtrl>(true))
			{
				action(effect);
			}
		}
	}
}
