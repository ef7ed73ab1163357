/*
 * Pauses the battle when an enemy skill fires, then resumes it and hands off to the combo
 * direction. Play pauses hit and other effects, clears hit stop, and freezes the Player1, Player2
 * and Other time groups and the camera animation. Update counts the duration down with
 * Time.deltaTime. When the count reaches zero it undoes each of those steps, starts
 * RefComboDirection, and calls Finish.
 */
using UnityEngine;

namespace Next
{
	/// <summary>
	/// 敵スキル発動時の演出を行う
	/// </summary>
	public class EnemySkillDirection : DirectionBase
	{
		[SerializeField]
		private ComboDirection RefComboDirection;

		private float duration;

		public float Duration
		{
			get { return duration; }
			set { duration = value; }
		}

		public override void Play()
		{
			base.Play();

			BattleUtility.Instance.EffectParent.ExecuteAction(BattleEffectTree.EffectType.HitEffect, (eff)=>eff.Pause());
			BattleUtility.Instance.EffectParent.ExecuteAction(BattleEffectTree.EffectType.OtherEffect ,(eff)=>eff.Pause());
			TimeCtrl.Instance.SetHitStopTime(0);
			TimeCtrl.SetTimeScale(TimeCtrl.Group.Player1, 0.0f);
			TimeCtrl.SetTimeScale(TimeCtrl.Group.Player2, 0.0f);
			TimeCtrl.SetTimeScale(TimeCtrl.Group.Other, 0.0f);
			BattleUtility.Instance.Battle3DCameraController.AnimationSpeed = 0.0f;

			// Play always resets the countdown to 2, replacing any value set through Duration.
			duration = 2f;
		}

		private void Update()
		{
			// Update runs only while the object is active, which Play ensures and Finish ends.
			duration -= Time.deltaTime;
			if(duration > 0)
				return;

			TimeCtrl.SetTimeScale(TimeCtrl.Group.Player1, 1.0f);
			TimeCtrl.SetTimeScale(TimeCtrl.Group.Player2, 1.0f);
			TimeCtrl.SetTimeScale(TimeCtrl.Group.Other, 1.0f);
			BattleUtility.Instance.Battle3DCameraController.AnimationSpeed = 1.0f;
			BattleUtility.Instance.EffectParent.ExecuteAction(
					BattleEffectTree.EffectType.HitEffect,
					(eff)=>eff.Play());
			BattleUtility.Instance.EffectParent.ExecuteAction(
					BattleEffectTree.EffectType.OtherEffect ,
					(eff)=>eff.Play());

			RefComboDirection.Play();
			Finish();
		}
	}
}
