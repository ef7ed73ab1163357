/*
 * Yes/No popup that shows the current user's name, rank and last login date, then reports the
 * choice to a handler. Setup registers the window as the static Instance and calls immortal. Open
 * fills the labels from gv's UserData and stores the handler. Close closes the popup and then
 * calls the handler, if one is set.
 */
using UnityEngine;

namespace Next
{
	public class UINewdataSelectWindow : UITitlePopupBase
	{
		/// <summary>
		/// 選択されたもの
		/// </summary>
		public enum Selected
		{
			Yes = 0,			//はい
			No,					//いいえ
			Close,				//ウィンドウ閉じた
		}

		/// <summary>
		/// ユーザー名ラベル
		/// </summary>
		[SerializeField] private UILabel nameLabel;

		/// <summary>
		/// ランクラベル
		/// </summary>
		[SerializeField] private UILabel levelLabel;

		/// <summary>
		/// 前回プレイ時間ラベル
		/// </summary>
		[SerializeField] private UILabel lastPlayTimeLabel;

		/// <summary>
		/// Set only in Setup, so it stays null until Setup has run.
		/// </summary>
		public static UINewdataSelectWindow Instance { get; private set; }

		// クリックハンドラ
		public delegate void ClickEventHandler(Selected selected);
		private ClickEventHandler Handler { get; set; }

        public override void Setup()
        {
            Instance = GetComponent<UINewdataSelectWindow>();

            immortal();
        }

		public void Open(ClickEventHandler handler = null)
		{
			PopupOpen();

			// ユーザー名ラベル表示
			nameLabel.text = UniqueComponent<gv>.Instance.UserData.Name;

			// ランクラベル表示
			levelLabel.text = Localization.Format("Label_NewdataSelect_Rank", UniqueComponent<gv>.Instance.UserData.ParameterList[0].Rank);

			// 前回プレイ時間ラベル表示
			var lastPlayTime = Utils.Methods.ParseToDateTime(UniqueComponent<gv>.Instance.UserData.OldLastLoginDate);
			// The stored last login string is parsed to a DateTime and shown as year, month and
			// day.
			lastPlayTimeLabel.text = Localization.Format("Label_NewdataSelect_LastPlay", lastPlayTime.ToString("yyyy/MM/dd"));

			//ハンドラセット
			Handler = handler;
		}

		public void Close(Selected selected)
		{
			PopupClose();

			//フックしているハンドラを実行
			if (Handler != null)
				Handler(selected);					
		}

		/// <summary>
		/// はいボタンクリック
		/// </summary>
		public void OnClickYes()
		{
			Close(Selected.Yes);
		}

		/// <summary>
		/// いいえボタンクリック
		/// </summary>
		public void OnClickNo()
		{
			Close(Selected.No);
		}

		/// <summary>
		/// とじるボタンクリック
		/// </summary>
		public void OnClickClose()
		{
		}

		public override void OnStart()
		{
		}

		public override void OnEnd()
		{
			base.OnEnd();
		}
	}
}
