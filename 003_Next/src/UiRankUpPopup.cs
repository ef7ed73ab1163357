using UnityEngine;

namespace Next
{
	/// <summary>
	/// ランク上がった時に飛ぶポップアップ
	/// </summary>
	public class UiRankUpPopup : UIPopupBase
	{
		/// <summary>
		/// パラメーター上昇情報タイプ
		/// </summary>
		public enum RankInfoType
		{
			Rank,		//!< ランク
			StaminaMax,	//!< スタミナ上限
			FriendNumMax//!< フレンド数上限
		}

		/// <summary>
		/// パラメーターの上昇Viewクラス
		/// </summary>
		[System.Serializable]
		public class RankUpParameterView
		{
			public GameObject RefViewParent;//!< 上昇情報Parent
			public UILabel RefBaseValue;	//!< 上昇前
			public UILabel RefNowValue;		//!< 上昇後
		}
		[SerializeField]
		private RankUpParameterView[] refParameterView;

		/// <summary>
		/// Order must match RankInfoType, since both arrays are indexed by its value.
		/// </summary>
		private string[] keyRankUpInfo = { "Label_MenuCommon_Rank", "Label_MenuCommon_Stamina", "Label_MenuCommon_FriendNumLimit" };
		private System.Action onFinish;

		/// <summary>
		/// ポップアップを開く
		/// </summary>
		/// <param name="OnFinish">終了時コールバック</param>
		public void Open(System.Action OnFinish)
		{
			onFinish = OnFinish;
			PopupOpen();
		}

		/// <summary>
		/// ポップアップを閉じる
		/// </summary>
		public void Close()
		{
			// The callback runs before the popup closes, so the next result step starts first.
			if(onFinish != null) { onFinish(); }
			PopupClose();
		}

		public void OnClickClose()
		{
			Close();
		}

		/// <summary>
		/// 上昇パラメーターをセット
		/// </summary>
		/// <param name="Type">Rank・スタミナ・フレンド数</param>
		/// <param name="Base">変動前の値</param>
		/// <param name="Now">変動後の値</param>
		public void SetParameterUpMessage(RankInfoType Type, long Base, long Now)
		{
			// refParameterView must hold one view per RankInfoType, in enum order.
			RankUpParameterView view = refParameterView[(int)Type];

			// 引いた差が０以下　＝　上がっていない
			if ((Now - Base) <= 0)
			{
				view.RefViewParent.SetActive(false);
				return;
			}

			view.RefBaseValue.text = Localization.Get(keyRankUpInfo[(int)Type]) + "：" + Base.ToString();
			view.RefNowValue.text = Localization.Get(keyRankUpInfo[(int)Type]) + "：" + Now.ToString();
		}
	}
}
