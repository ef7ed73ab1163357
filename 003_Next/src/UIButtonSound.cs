/*
 * Plays a UI sound effect when the attached button is clicked, chosen by a serialized sound type.
 * OnClick returns early when the component is disabled or the type is None. Otherwise it hands the
 * type to Play, which asks GetSoundLabel for the cue names and plays each through Sound.PlaySE
 * with no parent object. GetSoundLabel and Play are static, so other code can play the same button
 * sounds directly.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Next
{
[RequireComponent(typeof(UIButton))]
public class UIButtonSound : MonoBehaviour {

    /// <summary>
    /// ボタンサウンドの種類の定義
    /// </summary>
    public enum ButtonSoundType
    {
        /// <summary>
        /// Unity stores the chosen SoundType as its integer value, so inserting or reordering
        /// members changes which sound existing buttons play.
        /// </summary>
        Desicion0,              //!< 決定音0
		Cancel0,                //!< キャンセル音0
        Close0,                 //!< 閉じる音0
        Toggle0,                //!< トグル音0
		MoveHomeAndTown0,     	//!< どこでも我が家街ボタン音
		Quest0,					//!< クエスト音0
		Quest1,					//!< クエスト音1
		Quest2,					//!< クエスト音2
		/// <summary>
		/// OnClick returns before playing this type, and GetSoundLabel has no case for it either.
		/// </summary>
		None,                   //!< 無音 
        Tab0,                   //!< タブ切り替え音
        Error0,                 //!< エラー音
        DesktopIcon0,			//!< デスクトップのアイコンタッチ音
        DesktopDesicion0,       //!< デスクトップの決定音
        DesktopCancel0,         //!< デスクトップでのキャンセル音0
        DesktopClose0,          //!< デスクトップでの閉じる音0
        DesktopToggle0,         //!< デスクトップでのトグル音0

        /// <summary>
        /// Max has no case in GetSoundLabel, so it yields an empty label list.
        /// </summary>
        Max,
    }

    /// <summary>
	/// ボタンサウンドの種類
	/// </summary>
	public ButtonSoundType SoundType;

    /// <summary>
    /// 有効無効を示すフラグ
    /// </summary>
    private bool isEnablePlay
    {
        get
        {
            // Reads MonoBehaviour.enabled, so disabling this component silences the button without
            // affecting the UIButton.
            return enabled;
        }
    }

	/// <summary>
	/// Being private, it runs as a message named OnClick sent to this object. It checks this
	/// component's enabled flag, not the UIButton's.
	/// </summary>
	private void OnClick()
	{
        //無効状態なら音は鳴らさない
        if (!isEnablePlay) { return; }

        if (SoundType == ButtonSoundType.None)
        {
            return;
        }

        Play(SoundType);
	}

    /// <summary>
    /// 種類ごとのサウンドラベルの取得
    /// </summary>
    public static List<string> GetSoundLabel(ButtonSoundType Type)
    {
        List<string> labelList = new List<string>();

        // Each handled type adds one label. Cancel0 and Close0 share a cue, as do DesktopCancel0
        // and DesktopClose0. Types without a case, such as None and Max, return an empty list, so
        // Play plays nothing for them.
        switch (Type)
        {
            case ButtonSoundType.Desicion0:
                labelList.Add("SE_UI_Menu_Fix");
                break;
            case ButtonSoundType.Cancel0:
                labelList.Add("SE_UI_Menu_Cancel3");
                break;
            case ButtonSoundType.Close0:
                labelList.Add("SE_UI_Menu_Cancel3");
                break;
            case ButtonSoundType.Toggle0:
                labelList.Add("SE_UI_Menu_Fix2");
                break;
            case ButtonSoundType.MoveHomeAndTown0:
				labelList.Add("SE_UI_HomeAndTownButton");
                break;
            case ButtonSoundType.Quest0:
				labelList.Add("SE_UI_SelectQuest1");
                break;
            case ButtonSoundType.Quest1:
				labelList.Add("SE_UI_SelectQuest2");
                break;
            case ButtonSoundType.Quest2:
				labelList.Add("SE_UI_StartQuest");
                break;
            case ButtonSoundType.Tab0:
                labelList.Add("SE_UI_ChangePage");
                break;
            case ButtonSoundType.Error0:
                labelList.Add("SE_UI_Error");
                break;
            case ButtonSoundType.DesktopIcon0:
                labelList.Add("SE_UI_Desktop_Icon");
                break;
            case ButtonSoundType.DesktopDesicion0:
                labelList.Add("SE_UI_Desktop_Fix");
                break;
            case ButtonSoundType.DesktopCancel0:
                labelList.Add("SE_UI_Desktop_Cancel");
                break;
            case ButtonSoundType.DesktopClose0:
                labelList.Add("SE_UI_Desktop_Cancel");
                break;
            case ButtonSoundType.DesktopToggle0:
                labelList.Add("SE_UI_Desktop_Toggle");
                break;
        }

        // A new list is built on every call, so callers may change it freely.
        return labelList;
    }

    /// <summary>
    /// 即時でボタンの決定音を再生する
    /// </summary>
    public static void Play(ButtonSoundType Type)
    {
        //決定音の列を取得
        foreach (string label in GetSoundLabel(Type))
        {
            //再生する
            Sound.PlaySE(label, null);
        }
    }


}
}
