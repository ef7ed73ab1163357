/*
 * Shows the player's currency in a label: Awake blanks the label, then every frame Update rewrites
 * it from UserData.Currency on the gv instance.
 */
using Model;

using UnityEngine;

namespace Next
{
	/// <summary>
	/// 所持ゲームコイン表示
	/// </summary>
	public class CurrencyCtrl : MonoBehaviour {

		#region inspectorから設定
		/// <summary>通貨ラベル</summary>
		[SerializeField]
		private UILabel lblCurrency;
		#endregion


		#region MonoBehaviour
		/// <summary>
		/// 初期化
		/// </summary>
		void Awake()
		{
			this.lblCurrency.text = string.Empty;
		}

		/// <summary>
		/// 更新
		/// </summary>
		void Update()
		{
			this.lblCurrency.text = UniqueComponent<gv>.Instance.UserData.Currency.ToString( );
		}
		#endregion

	}
}
