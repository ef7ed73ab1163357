using UnityEngine;

namespace Next
{
	/// <summary>
	/// マルチバトル用。
	/// リザルトへ移行するまでのインターバルタイムに関する制御.
	/// </summary>
	public class UiBattleEndRestTimePhase : MonoBehaviour {

		[SerializeField]
		private BattleEndRestTimePhase refPhase = null;
		[SerializeField]
		private UiNumber refRestTimeNum = null;
		[SerializeField]
		private GameObject refEndButton = null;
		[SerializeField]
		private UiTweenContainer refTitleTween = null;
		[SerializeField]
		private GameObject[] refUnnecessaryButton = null;

		private bool	 isEnableCount;
		private float 	 restTimeCount;

		void Start ()
		{
			// The table value is whole seconds, held as float so frame deltas can be subtracted.
			restTimeCount = Tables.ConstantProperty.Instance.GetInt64("MULTIBATTLE_RESULT_WAIT_COUNT_TIME");
			refRestTimeNum.gameObject.SetActive(false);
			refEndButton.SetActive(false);
			foreach(var obj in refUnnecessaryButton)
			{
				obj.SetActive(false);
			}
		}

		void Update ()
		{
			UpdateRestTime();

			// Only reached after counting starts, since the timer never goes down before that.
			// Once below zero it is clamped to 0 and counting stops, so the next frame does not
			// re-enter and GotoNextPhase runs once.
			if(restTimeCount < 0)
			{
				isEnableCount = false;
				restTimeCount = 0;
				refRestTimeNum.Value = 0;
				OnEndRestTime();
			}
		}

		private void UpdateRestTime()
		{
			if(isEnableCount == false)
			{
				return;
			}
			restTimeCount -= Time.deltaTime;
			// Rounded up, so 0.3 seconds left still shows 1 and 0 appears only after time runs
			// out.
			int count = Mathf.CeilToInt(restTimeCount);
			refRestTimeNum.Value = count;
		}

		/// <summary>
		/// カウントスタート
		/// </summary>
		public void StartRestTimeCount()
		{
			isEnableCount = true;
			refRestTimeNum.gameObject.SetActive(true);
			refEndButton.SetActive(true);
			refTitleTween.PlayReverse();
		}

		/// <summary>
		/// カウント終了時、次のフェイズに移る
		/// </summary>
		public void OnEndRestTime()
		{
			refPhase.GotoNextPhase();
		}
	}
}
