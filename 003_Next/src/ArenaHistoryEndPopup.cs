/*
 * Asks the player through a yes/no message box whether to end the battle, pausing the game while
 * the box is open and resuming it on either answer.
 */
using UnityEngine;

namespace Next
{
public class ArenaHistoryEndPopup : MonoBehaviour {
	/**********************************************************/
	/// メンバ変数
	/**********************************************************/
	bool isOpenPoup = false;

	/// <summary>
	/// ポップアップボタンを押したときに呼ばれる処理
	/// </summary>
	public void OpenPopup(){

		if(isOpenPoup){
			return;
		}

		UIMessageBox.Instance.YesNo(
			string.Empty ,
			"Battle_History_AskToEndMessage" ,
			"Label_MessageBox_Yes" ,
			"Label_MessageBox_No" ,
			OnClickButton ,
			UIMessageBox.Selected.No ,
			null
		);
		//ポーズ開始
		PauseStateSwitcher.StartPause();

		// Set once the box is open; only a No answer clears it, so after Yes any further call
		// returns early and no second box appears.
		isOpenPoup = true;
	}

	/// <summary>
	/// ボタンがタップされた時の処理を移す
	/// </summary>
	public void OnClickButton(UIMessageBox.Selected Selected)
	{
		//ポーズ終了
		PauseStateSwitcher.EndPause();

		switch(Selected)
		{
			case UIMessageBox.Selected.Yes:
				PhaseManager.Instance.PhaseProcedure.OnBattleEnd();
				break;
			case UIMessageBox.Selected.No:
				//終了のポップアップを出せるようにしておく
				isOpenPoup = false;
				break;
		}
	}
}
}
