using UnityEngine;

namespace Next
{
	/// <summary>
	/// 敵のコマンドの基底: a command component on the enemy, on only while the enemy is switched
	/// to it (CharacterCtrl.SwitchCommand).
	/// </summary>
	public class EnemyCmdBase : MonoBehaviour
	{
		private CharacterCtrl ctrl;

		public CharacterCtrl Ctrl
		{
			get { return ctrl != null ? ctrl : (ctrl = GetComponent<CharacterCtrl>()); }
		}

		/// <summary>
		/// 行動ゲージが満ちた時(このコマンドの間)
		/// </summary>
		public virtual void OnActivate()
		{
		}
	}
}
