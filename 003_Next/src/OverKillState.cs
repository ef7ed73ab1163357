/*
 * Plays an enemy's death sequence and then removes it from the battle. Play stores the character.
 * An enemy without IsDisapper starts the over-kill coroutine and grants its experience. An enemy
 * with IsDisapper starts the exit coroutine and grants none. The exit path waits while this enemy
 * is in NormalSkill; the over-kill path waits while any party unit is in NormalSkill and while the
 * phase is DataDrain. Both spawn an effect, take the character out of BattleParty.EnemyUnits and
 * destroy its GameObject. The over-kill path also counts the kill per character id, plays a down
 * animation for bosses and retargets if this enemy was selected.
 */
using System.Collections;
using System.Linq;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// キャラクター死亡時エフェクト再生.
	/// </summary>
	public class OverKillState : MonoBehaviour
	{
		/// <summary>
		/// キャラクターデータ.
		/// </summary>
		private CharacterCtrl character;

		/// <summary>
		/// 連撃終了フラグ.
		/// </summary>
		private bool isRengekiFinish = false;

		/// <summary>
		/// 実行.
		/// </summary>
		/// <param name="character">キャラクター</param>
		/// <param name="isRengekiFinish">連撃終了時はtrue</param>
		public void Play(CharacterCtrl character, bool isRengekiFinish = false)
		{
			this.character = character;
			this.isRengekiFinish = isRengekiFinish;

			// 退場持ち以外の場合はオーバーキル演出を実行
			if(!this.character.EnemyProperty.IsDisapper)
			{
				// Experience is granted right away in Play, before the coroutine's waits finish.
				StartCoroutine(this.UpdateOverKill());

				// オーバーキルした敵から経験値を取得する
				this.character.AddExperienceFilter(this.character.EnemyProperty.Experience);
			}
			else
			{
				// 退場演出
				StartCoroutine(this.UpdateDisapper());
			}
		}

		/// <summary>
		/// 退場演出処理
		/// </summary>
		protected IEnumerator UpdateDisapper()
		{
			// 敵の必殺中だったら待機
			while(this.character.Command.CurrentType == Constant.CmdType.NormalSkill)
			{
				yield return null;
			}

			// The exit path pauses the animation instead of playing a death animation, and it does
			// not change the selected target.
			character.AnimCtrl.Pause();

			// 退場演出エフェクト生成
			this.CreateDeathEffect();

			// キャラクターデータが入っていたら削除
			if(BattleParty.Instance.EnemyUnits.Contains(character))
			{
				BattleParty.Instance.EnemyUnits.Remove(character);
			}

			// オブジェクトを削除
			GameObject.Destroy(character.gameObject);
			yield break;
		}

		/// <summary>
		/// 撃破演出.
		/// </summary>
		protected IEnumerator UpdateOverKill()
		{
			// 必殺中のキャラクターがいる間は待機
			bool isLoop = false;

			// isLoop reflects only the last scan. It turns true at the first unit in NormalSkill
			// and stays false when none is, or when the list is empty.
			do
			{
				foreach(CharacterCtrl p in BattleParty.Instance.Units)
				{
					if(p.Command.CurrentType == Constant.CmdType.NormalSkill)
					{
						isLoop = true;
						break;
					} 
					else
					{
						isLoop = false;
					}
				}

				// The yield sits inside the do block, so at least one frame always passes before
				// the kill is counted.
				yield return null;
			}while(isLoop);

			// スキルパートの判定処理中は待機
			while(PhaseManager.Instance.NowPhaseType == Constant.PhaseType.DataDrain)
			{
				yield return null;
			}
      
			// 撃破数加算
			this.AddDestroyEnemiesCount();

			// ボスだったらアニメーション再生
			if(this.character.EnemyProperty.IsBoss)
			{
				// Bosses are taken out of EnemyUnits before the 3-second down animation. The
				// RemoveEnemy call after the wait then finds nothing to remove.
				character.AnimCtrl.Play(Constant.AnimDown);
				RemoveEnemy();
				yield return new WaitForSeconds(3.0f);
			}
			else
			{
				// Non-bosses freeze on their current pose and have no wait before the effect.
				character.AnimCtrl.Pause();
			}

			CreateDeathEffect();
			// Retargeting happens right after the effect, one second before the object is
			// destroyed.
			RemoveTarget();

			// 1秒まってから、キャラクターのオブジェクトを削除する
			yield return new WaitForSeconds(1.0f);

			this.RemoveEnemy();

			// オーバーキルが終わったら削除
			Destroy(this.character.gameObject);
			yield break;
		}

		/// <summary>
		/// バトルパーティからエネミー削除.
		/// </summary>
		private void RemoveEnemy()
		{
			if(BattleParty.Instance.EnemyUnits.Contains(character))
			{
				BattleParty.Instance.EnemyUnits.Remove(character);
			}
		}


		/// <summary>
		/// ターゲット削除.
		/// </summary>
		private void RemoveTarget()
		{
			// 削除しようとしているオブジェクトが選択されているターゲットだったら、ターゲットを変える
			if(BattleUtility.Instance.EnemySelector.TargetCharacter == character)
			{
				// ランダムターゲット
				BattleUtility.Instance.EnemySelector.SelectTarget(TargetCharacterSelector.GetRandomTarget(this.character.Status.IsPlayerSide));
			}
		}

		/// <summary>
		/// 死亡時のエフェクト生成.
		/// </summary>
		protected void CreateDeathEffect()
		{
			// Enemies without IsDisapper always use this effect. IsDisapper enemies use
			// Atk_change_00 when DespawnEffect is empty, no effect when it is "NONE", and the
			// named effect otherwise.
			var deathEffect = "Death_00";

			// 退場持ちだったら退場用のやられエフェクトを使用
			if(this.character.EnemyProperty.IsDisapper)
			{
				if(string.IsNullOrEmpty(this.character.EnemyProperty.DespawnEffect))
				{
					deathEffect = "Atk_change_00";
				}
				else
				{
					// NONEだったらエフェクトを発生させない
					if(this.character.EnemyProperty.DespawnEffect.Equals("NONE"))
					{
						// This return also skips the finishing sound below.
						return;
					}

					// エフェクトが設定されていたらエフェクトを発生させる
					deathEffect = this.character.EnemyProperty.DespawnEffect;
				}
			}

			var parent = BattleUtility.Instance.EffectParent.GetTransform(BattleEffectTree.EffectType.OtherEffect);
			var effect = EffectCreator.Instance.GetEffect(deathEffect, parent);

			effect.transform.position = this.character.transform.position;
			effect.Play();

			// The exit effect takes the character's time scale and group, so it plays at the
			// enemy's time speed.
			if(this.character.EnemyProperty.IsDisapper)
			{
				// 時間操作を同期させる
				effect.LocalTimeScale = this.character.LocalTimeScale;
				effect.TimeScaleGroup = this.character.TimeScaleGroup;
			}

			// 連撃終了時はやられSE再生
			if(this.isRengekiFinish)
			{
				Sound.PlaySE("SE_Hit_Finish");
			}
		}

		#region 撃破数
		/// <summary>
		/// 実行.
		/// </summary>
		private void AddDestroyEnemiesCount()
		{
			var enemyIdDictionary = GameScoreSetting.Instance.EnemyIdDictionary;
			long id = character.Status.CharacterId;

			// A character id's first kill adds it with a count of 1; each later kill adds 1.
			long plusAttackValue = 1;
			if(enemyIdDictionary.ContainsKey(id))
			{
				enemyIdDictionary[id] = enemyIdDictionary[id] + plusAttackValue;
			}
			else
			{
				enemyIdDictionary.Add(id, plusAttackValue);
			}
		}
		#endregion
	}
}
