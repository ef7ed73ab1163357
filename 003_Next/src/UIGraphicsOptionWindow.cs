/*
 * Popup where the player picks high, normal or low graphics quality. Each toggle handler writes
 * GameOption.Graphics.Quality and saves local data, and OnEnable checks the toggle for the current
 * setting. OnClickButton closes after 0.1 seconds, and isStartClose keeps repeated clicks to one
 * close until OnClickOpen resets it.
 */
using UnityEngine;
using System.Collections;
using Next;

namespace Next
{
	/// <summary>
	/// グラフィック設定ポップアップ
	/// </summary>
	public class UIGraphicsOptionWindow : UITitlePopupBase
	{
		#region SerializeField

		[SerializeField] System.Collections.Generic.List<UIToggle> graphicsQualityToggles;

		#endregion

		#region private member
		bool isStartClose = false;

		#endregion

		#region MonoBehaviour  

		protected override void OnEnable()
		{
			base.OnEnable();
			
			// The list is indexed by the quality enum's integer value, so the order of the toggles
			// must follow the enum order.
			this.graphicsQualityToggles[(int)GameOption.Graphics.Quality].value = true;
		}

		#endregion
		
		#region publicメソッド
		
		public void OnClickOpen(){
			this.isStartClose = false;
			PopupOpen();
		}

		public void OnClickClose()
		{
			PopupClose();
		}

		/// <summary>
		/// 汎用的なボタン
		/// </summary>
		public void OnClickButton()
		{
			if (this.isStartClose == false)
			{
				this.isStartClose = true;
				// Started by name, so the string must match the coroutine method's name exactly.
				this.StartCoroutine("DefferdClose");
			}
		}

		IEnumerator DefferdClose()
		{
			// ポップアップのステートが更新されるよりも早くClose()が走ると
			// TWEEN直後にADD要素になり、ポップアップが戻らないため、
			// 数ティック後に実行させる。
			yield return new WaitForSeconds(0.1f);
			PopupClose();
		}
		
		public void OnToggleGraphicsQuality_High()
		{
			// Toggles in a group also fire for the one turning off; only the newly checked toggle
			// writes and saves the setting.
			if (UIToggle.current.value == false)
				return;

			GameOption.Graphics.Quality = GameOption.Graphics.GraphicsQuality.High;
			UniqueComponent<LocalSaveData>.Instance.Save();
		}
		public void OnToggleGraphicsQuality_Normal()
		{
			if (UIToggle.current.value == false)
				return;

			GameOption.Graphics.Quality = GameOption.Graphics.GraphicsQuality.Normal;
			UniqueComponent<LocalSaveData>.Instance.Save();
		}
		public void OnToggleGraphicsQuality_Low()
		{
			if (UIToggle.current.value == false)
				return;

			GameOption.Graphics.Quality = GameOption.Graphics.GraphicsQuality.Low;
			UniqueComponent<LocalSaveData>.Instance.Save();
		}
		#endregion

		public override void OnBackButtonPressed()
		{
			// The back button closes at once with a cancel sound, without the deferred close.
			Sound.PlaySE( "SE_UI_Menu_Cancel3" );
			this.OnClickClose();
		}
	}
}
