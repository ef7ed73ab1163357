using UnityEngine;

namespace Next
{
	/// <summary>
	/// Holds inspector references to one player's on-screen UI parts so other code can reach them
	/// from a single component.
	/// </summary>
	public class PlayerViewReference : MonoBehaviour
	{
		/// <summary>
		/// プレイヤールートオブジェクト.
		/// </summary>
		public GameObject RefPlayerRoot
		{
			// Returns the GameObject this component is attached to, so the player root is the
			// object holding this reference.
			get
			{
				return gameObject;
			}
		}

		/// <summary>
		/// プレイヤーのアイコン.
		/// </summary>
		public UiPlayerFace RefPlayerFace;

		/// <summary>
		/// プレイヤー名.
		/// </summary>
		public UiPlayerName RefPlayerName;

		/// <summary>
		/// アクティブゲージ.
		/// </summary>
		public UiActiveGauge RefActiveGauge;

		/// <summary>
		/// 属性アイコン.
		/// </summary>
		public UiAttributeIcon RefAttributeIcon;

		/// <summary>
		/// スキルポイント.
		/// </summary>
		public UiSkillPoint RefSkillPoint;

		/// <summary>
		/// 攻撃タイプ.
		/// </summary>
		public UiSkillType RefSkillType;

		/// <summary>
		/// スキルアイコン.
		/// </summary>
		public UiSkillIcon RefSkillIcon;

		/// <summary>
		/// 武器アイコン.
		/// </summary>
		public UiWeaponIcon RefWeaponIcon;

		/// <summary>
		/// エンチャントアイコン.
		/// </summary>
		public UiEnchantIconCreator RefEnchantIcon;

		/// <summary>
		/// ターゲットされてる.
		/// </summary>
		public UiEnemyTargettingView RefEnemyTargetting;

		/// <summary>
		/// ガードアイコン.
		/// </summary>
		public UiGuardIcon RefGuardIcon;

		/// <summary>
		/// アシストアイコン.
		/// </summary>
		public UiAssistant RefAssistant;

		/// <summary>
		/// HPアラートスイッチ.
		/// </summary>
		public UiHpAlertSwitcherOnCharacterIcon RefHpAlert;
	}
}
