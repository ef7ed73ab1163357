/*
 * A popup with no way to close it, showing a message and a button that opens a URL. Setup builds a
 * background widget and a label in code when none are assigned. Open stores the URL and, on the
 * first call, turns the label's colour into an NGUI colour tag and sets the label to white. It
 * then prefixes the message with that tag and sizes the background. The PopupOpen and PopupClose
 * overrides throw, so Open is the only way to show the window.
 */
using UnityEngine;
using System.Text;

namespace Next
{
	/// <summary>
	/// 閉じられないポップアップ
	/// メンテナンスなど土台を書き換えてほしくない時に使用する
	/// </summary>
	public sealed class UINonclosableWindow : UIPopupBase
	{
		#region SerializeField

		[SerializeField] UILabel labelForMessage  = null;
		[SerializeField] UIWidget widgetForBG     = null;
		[SerializeField] int widthOffset; // 文字列の横幅を変更したときに余白が狭くなる可能性があるので、その為の値
		[SerializeField] int minWidth;	// 物凄く短い文章をいれた場合に、最小値
		
		#endregion
		
		#region private

		string url       = null;
		string colorText = null;
		
		#endregion

		public override void Setup()
		{
			// Made by code, the window makes its background and the message label on it.
			if (this.labelForMessage == null)
			{
				// The label is a child of the background widget, so Open can size the widget
				// around it.
				this.widgetForBG = NGUITools.AddChild(this.gameObject, null).AddComponent<UIWidget>();
				this.labelForMessage = NGUITools.AddChild(this.widgetForBG.gameObject, null).AddComponent<UILabel>();
			}
		}
		
		public void Open(string Url, string Message)
		{	
			this.url = Url;

			if(string.IsNullOrEmpty(this.colorText))
			{
				// Captured only while colorText is empty, on the first Open; the label then turns
				// white and the tag carries the original colour, for example red (1,0,0) becomes
				// "[ff0000]".
				var color = labelForMessage.color;
				labelForMessage.color = UnityEngine.Color.white;
				this.colorText = new StringBuilder(8).Append('[')
					.Append(((UnityEngine.Color32)color).r.ToString("x2"))
					.Append(((UnityEngine.Color32)color).g.ToString("x2"))
					.Append(((UnityEngine.Color32)color).b.ToString("x2"))
					.Append(']').ToString();
			}

			labelForMessage.text = new StringBuilder(256).Append(this.colorText).Append(Message).ToString();
			// 権利ページへ遷移ボタンへの遷移ボタンは文字列の長さが違っても、横に居続けるようにする為
			widgetForBG.width = UnityEngine.Mathf.Max(labelForMessage.width + this.widthOffset, this.minWidth);
			// Calls the base implementation directly, bypassing this class's throwing PopupOpen
			// override.
			base.PopupOpen();
		}

		public void OnClick_OpenURL()
		{
			UIWebViewWindow.Instance.Open(this.url);
		}

		/// <summary>
		/// Any code that opens this window through the generic popup path throws here.
		/// </summary>
		public override void PopupOpen()
		{
			// 汎用ポップアップは使わないでください
			throw new System.NotSupportedException("With UINonclosableWindow.Open()");
		}

		public override void PopupClose()
		{
			// この管理クラスからは閉じられない。アプリケーションを閉じなければ・・・
			// 閉じられない窓に関する決まり文句
			throw new System.NotSupportedException("Can not close !!!");
		}
	}
}
