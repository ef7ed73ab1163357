using System.Collections.Generic;
using Next.Resume;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// What the whole battle shares: the 3D camera, the effect tree, the target selectors, the
	/// HUD's combo and data drain controls, the rules, the script engine, the record of the battle
	/// and the layer the 3D items fly in; plus helpers for screen positions and the win motions.
	/// Each part the scene does not hand in is found or made under this object when first asked for.
	/// </summary>
	public class BattleUtility : UniqueComponent<BattleUtility>
	{
		/// <summary>The battle's fixed rules (plain values unless the scene sets them).</summary>
		[System.Serializable]
		public class BattleRuleSetting
		{
			[System.Serializable]
			public class EnchantRule
			{
				/// <summary>Seconds between two ticks of a damage (or regeneration) over time.</summary>
				public float PoisonDamageIntervalTime = 1f;
				public float BurnDamageIntervalTime = 1f;
				public float HitPointRegenerationIntervalTime = 1f;
			}

			[System.Serializable]
			public class ElementAdvantageRule
			{
				/// <summary>Rate an enchant takes by against an element it is strong or weak against.</summary>
				public float AdvantageousEnchantRate = 1.5f;
				public float DisAdvantageousEnchantRate = 0.5f;
			}

			[System.Serializable]
			public class AssistRule
			{
				/// <summary>Seconds before the assistant can be called again.</summary>
				public int CoolTimeMax = 30;
				/// <summary>Seconds the assistant stays once called.</summary>
				public float LeaveTimeMax = 10f;
			}

			/// <summary>Seconds a flinch lasts.</summary>
			public float FlinchingTime = 3f;
			public EnchantRule Enchant = new EnchantRule();
			public ElementAdvantageRule ElementAdvantage = new ElementAdvantageRule();
			public AssistRule Assist = new AssistRule();
		}

		/// <summary>The HUD controls the battle reaches often.</summary>
		public class ComponentCacheData
		{
			private readonly BattleUtility owner;

			public ComponentCacheData(BattleUtility owner)
			{
				this.owner = owner;
			}

			public ComboCtrl PlayerCombo
			{
				get { return owner.RequireComponent(ref owner.RefPlayerCombo, "PlayerCombo"); }
			}

			public DataDrainCtrl DataDrain
			{
				get { return owner.RequireComponent(ref owner.RefDataDrain, "DataDrain"); }
			}

			/// <summary>The combo of one side; there is one combo, the player's.</summary>
			public ComboCtrl GetCombo(bool isPlayerSide)
			{
				return PlayerCombo;
			}
		}

		/// <summary>The talk sets of the characters' cross talk.</summary>
		public class CrosstalkData
		{
			public List<CharacterCrosstalkMessageSet> CrosstalkSetList = new List<CharacterCrosstalkMessageSet>();
		}

		[SerializeField] private BattleCameraCtrl RefBattle3DCameraController;
		[SerializeField] private BattleEffectTree RefEffectParent;
		[SerializeField] private TargetCharacterSelector RefEnemySelector;
		[SerializeField] private TargetCharacterSelector RefPlayerSelector;
		[SerializeField] private ComboCtrl RefPlayerCombo;
		[SerializeField] private DataDrainCtrl RefDataDrain;
		[SerializeField] private Transform RefUi3DItemParentTrans;
		[SerializeField] private BattleRuleSetting RefBattleRules = new BattleRuleSetting();

		private ComponentCacheData componentCache;
		private BattleScripbelleRo scriptEngine;
		private readonly ResumeData.Recorder recorder = new ResumeData.Recorder();
		private readonly CrosstalkData crosstalk = new CrosstalkData();

		/// <summary>How the last battle ended, for the screens after it.</summary>
		public static Constant.Quest.QuestResultType BattleResult { get; private set; }

		public BattleCameraCtrl Battle3DCameraController
		{
			get { return RequireComponent(ref RefBattle3DCameraController, "Battle3DCamera"); }
		}

		public Camera Battle3DMainCamera
		{
			get { return Battle3DCameraController.GetCameras()[0]; }
		}

		public BattleEffectTree EffectParent
		{
			get { return RequireComponent(ref RefEffectParent, "EffectParent"); }
		}

		public TargetCharacterSelector EnemySelector
		{
			get { return RequireComponent(ref RefEnemySelector, "EnemySelector"); }
		}

		public TargetCharacterSelector PlayerSelector
		{
			get { return RequireComponent(ref RefPlayerSelector, "PlayerSelector"); }
		}

		public ComponentCacheData ComponentCache
		{
			get { return componentCache ?? (componentCache = new ComponentCacheData(this)); }
		}

		public Transform Ui3DItemParentTrans
		{
			get { return RequireComponent(ref RefUi3DItemParentTrans, "Ui3DItemParent"); }
		}

		public BattleRuleSetting BattleRules
		{
			get { return RefBattleRules; }
		}

		public BattleScripbelleRo ScripbelleRo
		{
			get { return scriptEngine ?? (scriptEngine = new BattleScripbelleRo()); }
		}

		public ResumeData.Recorder Recorder
		{
			get { return recorder; }
		}

		public CrosstalkData Crosstalk
		{
			get { return crosstalk; }
		}

		private T RequireComponent<T>(ref T field, string name) where T : Component
		{
			ChildObjects.FindOrCreate(this, ref field, name);
			return field;
		}

		/// <summary>Selects a random living enemy (or, with false, a player's unit) as the target.</summary>
		public void SetRandomTarget(bool isEnemySelector)
		{
			var selector = isEnemySelector ? EnemySelector : PlayerSelector;
			selector.SelectTarget(TargetCharacterSelector.GetRandomTarget(!isEnemySelector));
		}

		/// <summary>Puts a shadow under the model, scaled by the character's size.</summary>
		public GameObject SetCharacterShadow(GameObject model, Constant.Size size)
		{
			var shadow = new GameObject("Shadow");
			shadow.transform.SetParent(model.transform.parent != null ? model.transform.parent : model.transform, false);
			shadow.transform.localScale = Vector3.one * (int)size;
			return shadow;
		}

		/// <summary>The UI position (UI root units, centred) of a world position seen by camera.</summary>
		public static Vector3 GetPositionToScreen(Camera camera, Vector3 position)
		{
			var viewport = camera.WorldToViewportPoint(position);
			return new Vector3((viewport.x - 0.5f) * Constant.ScreenWidth, (viewport.y - 0.5f) * Constant.ScreenHeight, 0f);
		}

		/// <summary>0, 1 or 2 for a small, middle or large body (master sizes 10, 20, 30).</summary>
		public static int GetBodySizeIndex(Constant.Character.BodySize bodySize)
		{
			return Mathf.Clamp((int)bodySize / 10 - 1, 0, 2);
		}

		public static void ChangeParent(Transform target, Transform parent)
		{
			target.SetParent(parent, false);
		}

		public static Vector3 CalcRandomVector3(Vector3 min, Vector3 max)
		{
			return new Vector3(Random.Range(min.x, max.x), Random.Range(min.y, max.y), Random.Range(min.z, max.z));
		}

		/// <summary>The player's unit farthest from target.</summary>
		public static PlayerCtrl SearchFarPlayerCtrl(Transform target)
		{
			PlayerCtrl far = null;
			float farDistance = -1f;
			foreach (var player in BattleParty.Instance.PlayerUnits)
			{
				if (player == null)
				{
					continue;
				}
				float distance = Vector3.Distance(player.transform.position, target.position);
				if (farDistance < distance)
				{
					far = player;
					farDistance = distance;
				}
			}
			return far;
		}

		/// <summary>Plays a result motion on a unit still standing.</summary>
		public static void PlayResultAnimation(PlayerCtrl player, string animationName)
		{
			if (player != null && !player.Status.IsDying)
			{
				player.AnimCtrl.Play(animationName);
			}
		}

		/// <summary>The unit featured by the win motion, at random among unitCount units.</summary>
		public static int GetResultMotionCharacterIndex(int unitCount)
		{
			return Random.Range(0, unitCount);
		}

		/// <summary>Moves the camera in front of the featured character over duration seconds.</summary>
		public static void PlayWinAnimation(Constant.Character.BodySize bodySize, float duration, Vector3 characterPosition)
		{
			var camera = Instance.Battle3DCameraController;
			camera.Move.Stop(false);
			camera.Move.Begin(characterPosition + Constant.PlayerAttackCameraPositionMin * (GetBodySizeIndex(bodySize) + 1), duration);
			camera.Rotate.Begin(Constant.PlayerAttackCameraRotationMin, duration);
		}

		public static void SetBattleResult(Constant.Quest.QuestResultType result)
		{
			BattleResult = result;
		}
	}
}
