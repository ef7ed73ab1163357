/*
 * Popup listing saved users, with each one's name and rank in the infos slot at the same index. It
 * reports the choice to a handler as 0 for the yes button or 1 for the no button. Setup sets the
 * static Instance, and Close runs the handler after closing.
 */
using UnityEngine;

namespace Next
{
	public class UISelectSavedataWindow : UITitlePopupBase
	{
		[System.Serializable]
		public class SavedataInfo
		{
			/// <summary>
			/// ユーザー名ラベル
			/// </summary>
			public UILabel nameLabel;

			/// <summary>
			/// ランクラベル
			/// </summary>
			public UILabel levelLabel;
		}

		/// <summary>
		/// 引き継ぎ前のユーザー情報
		/// </summary>
		[SerializeField] private SavedataInfo[] infos;

		public static UISelectSavedataWindow Instance { get; private set; }

		// クリックハンドラ
		public delegate void ClickEventHandler(long selected);
		private ClickEventHandler Handler { get; set; }

        public override void Setup()
        {
            Instance = GetComponent<UISelectSavedataWindow>();

            immortal();
        }

		public void Open(Model.User[] saveDatas, ClickEventHandler handler = null)
		{
			PopupOpen();

			// ユーザー名ラベル・ランクラベル表示
			for( int i = 0  ; i < saveDatas.Length ; ++i )
			{
				infos[i].nameLabel.text = saveDatas[i].Name;
				infos[i].levelLabel.text = Localization.Format("Label_MenuCommon_UserRank", saveDatas[i].ParameterList[0].Rank);
			}

			//ハンドラセット
			Handler = handler;
		}

		/// <summary>
		/// The handler is optional; with none set, Close only closes the popup.
		/// </summary>
		public void Close(long selected)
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
			Close(0);
		}

		/// <summary>
		/// いいえボタンクリック
		/// </summary>
		public void OnClickNo()
		{
			Close(1);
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
