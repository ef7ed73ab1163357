/*
 * Runs the battle's wait screen before the Active phase, either as a plain tap prompt or as an
 * equipment ability demo. Initialize picks the mode, and the demo coroutine plays an intro effect,
 * fills the attack and defense ability lists, starts the ready icon, and then enables the tap. The
 * tap starts FinishWaitPhase, which plays closing tweens if the demo was on and starts an arena
 * crosstalk once. It then clears the demo flag and switches to the Active phase.
 */
using UnityEngine;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

namespace Next {
	public class UiWaitPhase : MonoBehaviour {

		#region SerializeField
		[SerializeField]
		private GameObject tapUI;
		[SerializeField]
		private GameObject equipmentAbilityDemoUI;
		[SerializeField]
		private GameObject tapColliderObject;
		[SerializeField]
		private UiArenaEquipmentAbilityList attackEquipmentAbilityList;
		[SerializeField]
		private UiArenaEquipmentAbilityList defenseEquipmentAbilityList;
		[SerializeField]
		private TweenAlpha readyIconTweenAlpha;
		[SerializeField]
		private TweenAlpha readyIconFinishTweenAlpha;
		[SerializeField]
		private TweenScale readyIconFinishTweenScale;
		
		[SerializeField]
		private GameObject startDemoParent;
		[SerializeField]
		private GameObject attackEffect;
		[SerializeField]
		private GameObject defenseEffect;
		[SerializeField]
		private GameObject attackAndDefenceEffect;
		#endregion

		#region Field
		/// <summary>
		/// Set by the first FinishWaitPhase call, so the arena crosstalk starts at most once per
		/// component even if the wait phase comes again.
		/// </summary>
		private bool IsTalked;
		#endregion

		#region Methods
		private void Awake() {
			// The battle scene holding the wait screen is not part of the code: its tap screen is made
			// here when none was given, its tap ending the wait.
			if (tapUI == null) {
				// FindOrCreate fills the fields by reference, and the click listener is added only
				// in this branch, when tapUI was not assigned.
				ChildObjects.FindOrCreate<Transform>(this, ref tapUI, "TapUI");
				ChildObjects.FindOrCreate<Transform>(this, ref equipmentAbilityDemoUI, "EquipmentAbilityDemoUI");
				ChildObjects.FindOrCreate<UIButton>(this, ref tapColliderObject, "TapCollider");
				EventDelegate.Add(tapColliderObject.GetComponent<UIButton>().onClick, () => StartCoroutine(FinishWaitPhase()));
			}
		}

		public void Initialize() {
			if (BattleViewData.Instance.IsEnableEquipmentAbilityDemo){
				//装備品効果のデモを表示する場合
				tapUI.SetActive(false);
				equipmentAbilityDemoUI.SetActive(true);
				// The tap collider is hidden during the demo so the phase cannot end before
				// EquipmentAbilityDemo turns it back on.
				tapColliderObject.SetActive(false);
				StartCoroutine(EquipmentAbilityDemo());
			}else{
				tapUI.SetActive(true);
				equipmentAbilityDemoUI.SetActive(false);
				tapColliderObject.SetActive(true);
			}
		}
		
		public IEnumerator FinishWaitPhase() {
			//デモ表示が完了していないなら、アニメーションを挟む
			if(BattleViewData.Instance.IsEnableEquipmentAbilityDemo){
				//装備品効果のスクロール等が終わったのでReadyTextを消して広げていく
				attackEquipmentAbilityList.RootTween();
				defenseEquipmentAbilityList.RootTween();
				// Disabling the ready tween stops it, so the finish alpha and scale tweens, reset
				// to their start, take over the icon.
				readyIconTweenAlpha.enabled = false;
				readyIconFinishTweenAlpha.ResetToBeginning();
				readyIconFinishTweenScale.ResetToBeginning();
				readyIconFinishTweenAlpha.PlayForward();
				readyIconFinishTweenScale.PlayForward();
				
				//ちょっと待ってからActivePhase
				yield return new WaitForSeconds(0.3f);
			}
			
			//セリフイベントを呼ぶ
			if (!IsTalked && BattleOptionSetting.Instance.BattleType == Constant.BattleType.Arena) {
				// NPC arena fights use the boss-wave talk timing and others use the normal-wave
				// one; the talk runs as its own coroutine, so the phase change below does not wait
				// for it.
				if (ArenaUtils.GetSelectArenaBattleType() == Constant.Arena.BattleType.NPC) {
					StartCoroutine(CharacterCrosstalkCtrl.Instance.TalkStart(Constant.CrossTalkTiming.BossWaveStart, BattleParty.Instance.PlayerUnits));
				} else {
					StartCoroutine(CharacterCrosstalkCtrl.Instance.TalkStart(Constant.CrossTalkTiming.NormalWaveStart, BattleParty.Instance.PlayerUnits));
				}
			}
			// This is set whatever the battle type, so a first wait phase outside Arena also
			// prevents later talks from this component.
			IsTalked = true;
			//デモ表示状態は終了
			BattleViewData.Instance.IsEnableEquipmentAbilityDemo = false;
			
			PhaseManager.Instance.ChangePhase(Constant.PhaseType.Active);
		}
		
		private IEnumerator EquipmentAbilityDemo(){
			// Player abilities feed the attack list and enemy abilities feed the defense list.
			int attackAbilityCount = ArenaBattleParty.Instance.PlayerArenaEquipmentAbilities.Count;
			int defenseAbilityCount = ArenaBattleParty.Instance.EnemyArenaEquipmentAbilities.Count;
			GameObject demoObject = null;
			// When both counts are above zero, the combined effect is picked; when only one side
			// is, that side's effect is picked. Zero on both sides, or a missing prefab, leaves
			// demoObject null and skips the 2 s wait.
			if(attackAbilityCount > 0 && defenseAbilityCount > 0){
				//攻撃側防御側両方ある
				if(attackAndDefenceEffect != null){
					demoObject = Instantiate(attackAndDefenceEffect);
				}
			}else if(attackAbilityCount > 0 && defenseAbilityCount <= 0){
				//攻撃側のみ
				if(attackEffect != null){
					demoObject = Instantiate(attackEffect);
				}
			}else if(attackAbilityCount <= 0 && defenseAbilityCount > 0){
				//防御側のみ
				if(defenseEffect != null){
					demoObject = Instantiate(defenseEffect);
				}
			}
			if(demoObject != null){
				//演出を出して2秒待つ
				demoObject.transform.parent = startDemoParent.transform;
				// Parenting the effect to startDemoParent and zeroing its local position puts it
				// at that anchor.
				demoObject.transform.localPosition = Vector3.zero;
				yield return new WaitForSeconds(2f);
				Destroy(demoObject);
			}
			
			//効果の表示を始める
			float attackEquipmentAbilityListTweenFinishTime = attackEquipmentAbilityList.Initialize(ArenaBattleParty.Instance.PlayerArenaEquipmentAbilities);
			float defenseEquipmentAbilityListTweenFinishTime = defenseEquipmentAbilityList.Initialize(ArenaBattleParty.Instance.EnemyArenaEquipmentAbilities);
			
			//効果が表示し終わってからReady?アニメーションをスタートさせる
			readyIconTweenAlpha.delay = Mathf.Max(attackEquipmentAbilityListTweenFinishTime, defenseEquipmentAbilityListTweenFinishTime);
			readyIconTweenAlpha.ResetToBeginning();
			readyIconTweenAlpha.PlayForward();
			
			//ここからタップで開始できるようにする
			tapColliderObject.SetActive(true);
			
			//ReadyText表示終了まで待つ
			yield return new WaitForSeconds(readyIconTweenAlpha.delay + readyIconTweenAlpha.duration);
			
			//Ready表示終了したので、能力説明を出す
			attackEquipmentAbilityList.DescriptionTween();
			defenseEquipmentAbilityList.DescriptionTween();
		}
		#endregion
	}
}
