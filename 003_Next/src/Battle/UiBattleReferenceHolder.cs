using UnityEngine;

namespace Next
{
	/// <summary>
	/// Hands the battle HUD's parts to code that has no reference to them: a component by a key
	/// type (ReferenceHolder), and the players' face icons by party index.
	/// </summary>
	public class UiBattleReferenceHolder : MonoBehaviour
	{
		/// <summary>Key of the player's combo control.</summary>
		public class ReferencePlayerComboCtrl
		{
		}

		/// <summary>The component of type T held under the key TKey.</summary>
		public static class ReferenceHolder<T, TKey> where T : Component
		{
			public static T RefComponent { get; set; }
		}

		private static UiBattleReferenceHolder instance;

		[SerializeField]
		private ComboCtrl RefPlayerCombo;

		/// <summary>Face icon of each player, in party order.</summary>
		[SerializeField]
		private Transform[] RefFaceIconTrans;

		protected void Awake()
		{
			instance = this;
			ReferenceHolder<ComboCtrl, ReferencePlayerComboCtrl>.RefComponent = RefPlayerCombo != null ? RefPlayerCombo : BattleUtility.Instance.ComponentCache.PlayerCombo;
		}

		public static Transform GetFaceIconTransRef(int index)
		{
			if (instance.RefFaceIconTrans == null || instance.RefFaceIconTrans.Length == 0)
			{
				var views = instance.GetComponentsInChildren<PlayerViewReference>(true);
				instance.RefFaceIconTrans = System.Array.ConvertAll(views, view => view.RefPlayerFace != null ? view.RefPlayerFace.transform : view.transform);
			}
			return index < instance.RefFaceIconTrans.Length ? instance.RefFaceIconTrans[index] : null;
		}
	}
}
