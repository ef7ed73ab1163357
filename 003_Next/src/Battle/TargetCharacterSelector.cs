using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// 攻撃対象の選択(BattleUtility の EnemySelector と PlayerSelector). The selection is shown
	/// through the status selector next to it, when there is one.
	/// </summary>
	public class TargetCharacterSelector : MonoBehaviour
	{
		[SerializeField]
		private EnemyStatusSelector RefStatusSelector;

		public CharacterCtrl TargetCharacter { get; private set; }

		public void SelectTarget(CharacterCtrl target)
		{
			TargetCharacter = target;
			if (RefStatusSelector == null)
			{
				RefStatusSelector = GetComponent<EnemyStatusSelector>();
			}
			if (RefStatusSelector != null)
			{
				RefStatusSelector.Select(target);
			}
		}

		/// <summary>
		/// その陣営の生きているキャラクターから、対象決定用の乱数で選ぶ(いなければ null)
		/// </summary>
		public static CharacterCtrl GetRandomTarget(bool isPlayerSide)
		{
			var party = BattleParty.Instance;
			if (party == null)
			{
				return null;
			}
			var candidates = new List<CharacterCtrl>(isPlayerSide ? party.Units : party.GetEnemiesWithoutNull());
			candidates.RemoveAll(x => x == null || x.Status == null || x.Status.IsDying);
			if (candidates.Count == 0)
			{
				return null;
			}
			return candidates[BattleRandom.GetTargetRandom(0, candidates.Count)];
		}
	}
}
