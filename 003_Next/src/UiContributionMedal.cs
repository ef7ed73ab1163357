/*
 * Shows a contribution score as two rows of medals: a row of tens medals and a row of ones medals,
 * each cloned out to nine columns when the object wakes. DrawMedal stores a target and, when the
 * object is active, runs a coroutine that lets ConstantIntervalProcessor call OnDrawMedal once per
 * step at 0.1 second intervals. DrawNextMedal is a second path that instead chains one medal per
 * finished tween through callbacks. Both paths read currentMedalNum as the starting point, and
 * IsEndTween tells callers whether an animation is still running.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Next.BattleViewUtility;

namespace Next
{
	/// <summary>
	/// 貢献度を示すメダル表示
	/// 貢献度10ごとのメダルと1ごとのメダルを表示
	/// ほとんどの招集で50までの貢献度なので、100以上は想定しない
	/// </summary>
	public class UiContributionMedal : MonoBehaviour
	{
		[SerializeField]
		UISprite refDecaMedal;	// プレハブをもとに生成する関係で、このオブジェクトが列一列目に含まれます
		[SerializeField]
		UISprite refOneMedal;	// プレハブをもとに生成する関係で、このオブジェクトが列一列目に含まれます

		/// <summary>
		/// Each cloned column is shifted 32 units to the right of the one before it.
		/// </summary>
		static readonly Vector3 offsetDecaMedal = Vector3.right * 32f;
		static readonly Vector3 offsetOneMedal = Vector3.right * 32f;

		List<GameObject> listDecaMedal = new List<GameObject>();
		List<GameObject> listOneMedal = new List<GameObject>();
		ConstantIntervalProcessor constantProcessor = new ConstantIntervalProcessor();

		static readonly int medalNumOfColumns = 9;		// 列数
		static readonly float contributionMedalPointRatio = 1f;	// 貢献度ポイントとのレート
		static readonly float medalOpendDuration = 0.1f;	// アニメーションのメダル同士の間隔

		public bool IsEndTween { get; private set; }	// 演出終了判定
		int currentMedalNum;			// 表示されているメダル
		int targetMedalNum;				// 目標のメダル数
		System.Action onFinishDemo;

		public static int MedalNumMax
		{
			get{
				// Nine tens medals plus nine ones medals: 9 * 10 + 9 = 99 is the highest count the
				// rows can show.
				return medalNumOfColumns * 10 + medalNumOfColumns;
			}
		}

        #region Event function

		private void Awake()
		{
			// The medal lists must be filled here, before DrawMedal or DrawNextMedal index into
			// them.
			Initialize();
		}

        #endregion

        #region private methods

        /// <summary>
        /// 初期化
        /// </summary>
		private void Initialize()
		{
			IsEndTween = true;
			CreateMedalArray(refDecaMedal.gameObject, offsetDecaMedal, listDecaMedal);
			CreateMedalArray(refOneMedal.gameObject, offsetOneMedal, listOneMedal);
		}

        /// <summary>
        /// メダルの複製
        /// </summary>
        /// <param name="Original">原本</param>
        /// <param name="Offset">座標ズレ</param>
        /// <param name="MedalList">表示用リスト</param>
		private void CreateMedalArray(GameObject Original, Vector3 Offset, List<GameObject> MedalList)
		{
			// The serialized sprite itself becomes column 0, so each list ends up with exactly
			// nine entries.
			MedalList.Add(Original);
			Original.GetComponent<UISprite>().SetEnable(false);
			for (int columOrder = 1; columOrder < medalNumOfColumns; columOrder++)
			{
				GameObject newMedal = PrefabFactory.create(
					Original, Original.name + "(" + columOrder.ToString() + ")", Original.transform.parent.gameObject, true);
				// Column n sits n offsets to the right of the original, so column 3 of the ones
				// row is 96 units right.
				newMedal.transform.localPosition = Original.transform.localPosition + (Offset * columOrder);

				UISprite spriteComponent = newMedal.GetComponent<UISprite>();
				// Depth rises with the column, so medals further right draw over their left
				// neighbours.
				spriteComponent.depth = Original.GetComponent<UISprite>().depth + columOrder;
				spriteComponent.SetEnable(false);
				MedalList.Add(newMedal);
			}
		}

        /// <summary>
        /// メダルの表示切換
        /// </summary>
        /// <param name="MedalList">表示リスト</param>
        /// <param name="Index">表示オブジェクトのインデックス</param>
        /// <param name="Enable">表示切換</param>
        /// <param name="OnFinishTween">アニメ終了時の処理</param>
		private void SetEnableMedal(List<GameObject> MedalList, int Index, bool Enable, EventDelegate.Callback OnFinishTween = null)
		{
			// An index past the ninth column is ignored silently, so out-of-range counts show
			// nothing rather than throwing.
			if (Index >= MedalList.Count)
			{
				return;
			}
			UiTweenContainer containerComponent = MedalList[Index].GetComponent<UiTweenContainer>();
			// The finish callback is replaced on every call, including hides, so a stale chain
			// callback from DrawNextMedal does not stay attached.
			containerComponent.SetOnFinishedEvent(OnFinishTween);
			if (Enable)
			{
				// Rewinding before PlayForward lets a medal that was already shown play its appear
				// tween again.
				containerComponent.ResetToBeginning();
				containerComponent.PlayForward();
                // The sound is skipped during the Result phase and whenever the battle UI is not
                // being drawn, but the tween still plays.
                if (PhaseManager.Instance.NowPhaseType != Constant.PhaseType.Result && BattleViewData.ToReadInstance.IsDrawUIOnDisplay == true)
                {
                    Sound.PlaySE("SE_UI_ContributedPoint");
                }
			}
			else
			{
				containerComponent.Stop();
				containerComponent.GetComponent<UISprite>().SetEnable(false);
			}
		}

		#endregion

		#region public methods

		/// <summary>
		/// メダル数を目標値まで演出
		/// </summary>
		/// <param name="TargetNum">目標の貢献度</param>
		/// <param name="OnFinishDemo">終了処理(省かれてるかもしれない)</param>
		public void DrawMedal(int TargetNum, System.Action OnFinishDemo)
		{
			// Both the saved target and the step count are capped at 99, the most medals the two
			// rows can hold.
			targetMedalNum = Mathf.Min(TargetNum, MedalNumMax);
			this.onFinishDemo = OnFinishDemo;
			TargetNum = CeiltToContributionPointLimit(TargetNum);
			// The processor runs one step per medal still to add, for example 3 steps when going
			// from 12 to 15.
			constantProcessor.Initialize(TargetNum - currentMedalNum, medalOpendDuration, 0);
			// When the object is inactive, the target and callback are saved but nothing animates
			// and currentMedalNum stays the same.
			if (gameObject.activeInHierarchy)
			{
				StartCoroutine(DrawMedal(TargetNum));
			}
		}

        /// <summary>
        /// メダルの演出
        /// </summary>
        /// <param name="TargetNum">目標貢献度</param>
		private IEnumerator DrawMedal(int TargetNum)
		{
			IsEndTween = false;
			// Waits until the processor has made every OnDrawMedal call, including calls that were
			// skipped ahead.
			yield return StartCoroutine(constantProcessor.ProcessInOrder(OnDrawMedal, null));
			if (this.onFinishDemo != null)
			{
				this.onFinishDemo();
			}
			IsEndTween = true;
			// currentMedalNum is updated only after the run because OnDrawMedal adds each step
			// index to it and needs the starting value throughout.
			currentMedalNum = TargetNum;
		}

        /// <summary>
        /// 順番に表示する
        /// </summary>
        /// <param name="Index">目標になるインデックス</param>
		public void OnDrawMedal(int Index)
		{
			// When the last digit is 9, the tenth medal of a group becomes a tens medal and the
			// ones row is cleared. For example, 19 gives 19 % 10 = 9, RoundToInt(1.9) - 1 = 1,
			// which is tens slot 1. A value such as 13 lights ones slot 3.
			int targetIndex = currentMedalNum + Index;
			int tensPlace = targetIndex % 10;	// メダルの一の位を示す
			List<GameObject> targetMedalList;

			if (tensPlace == medalNumOfColumns)
			{
				// 列の一番端か
				tensPlace = Mathf.RoundToInt(targetIndex / 10f) - 1;
				targetMedalList = listDecaMedal;
				for (int index = 0; index < medalNumOfColumns; index++)
				{
					SetEnableMedal(listOneMedal, index, false, delegate(){});
				}
			}
			else
			{
				targetMedalList = listOneMedal;
			}
			SetEnableMedal(targetMedalList, tensPlace, true, delegate(){});
		}

        /// <summary>
        /// 貢献度メダルを目標値まで演出
        /// </summary>
        /// <param name="ContributionPoint">貢献度</param>
        /// <param name="OnFinishDemo">終了処理</param>
		public void DrawMedalByContributionPoint(int ContributionPoint, System.Action OnFinishDemo = null)
		{
			int drawMedalNum = ConvertContributionMedal(ContributionPoint);
			DrawMedal(drawMedalNum, OnFinishDemo);
		}

        /// <summary>
        /// 次のメダルを演出
        /// </summary>
		public void DrawNextMedal()
		{
			IsEndTween = false;
			List<GameObject> targetMedalList;
			// Uses the same digit rule as OnDrawMedal, but applies it to currentMedalNum itself,
			// which advances one medal per finished tween.
			int tensPlace = currentMedalNum % 10;	// メダルの一の位を示す

			if (tensPlace == medalNumOfColumns)
			{
				// 列の一番端か
				tensPlace = Mathf.RoundToInt(currentMedalNum / 10f) - 1;
				targetMedalList = listDecaMedal;
				for (int index = 0; index < medalNumOfColumns; index++)
				{
					SetEnableMedal(listOneMedal, index, false, delegate(){});
				}
			}
			else
			{
				targetMedalList = listOneMedal;
			}
			// Each finished tween raises the count and starts the next medal until targetMedalNum
			// is reached, then fires the finish callback once.
			SetEnableMedal(targetMedalList, tensPlace, true,delegate(){
				currentMedalNum ++;
				if (targetMedalNum > currentMedalNum)
				{
					DrawNextMedal();
				}
				else
				{
					if (this.onFinishDemo != null)
					{
						this.onFinishDemo();
					}
					IsEndTween = true;
				}
			});
		}

        /// <summary>
        /// 貢献度表示のスキップ処理
        /// </summary>
        /// <returns>スキップ可能ならTrue</returns>
		public bool SkipContributionMedalAlign()
		{
			// False means nothing was running, so the caller can treat the display as already
			// settled.
			if (IsEndTween == true)
			{
				return false;
			}
			constantProcessor.SkipIntervalAllProcess();
			return true;
		}

        /// <summary>
        /// 貢献度を演出用の値に変換
        /// </summary>
        /// <param name="ContributionPoint">貢献度</param>
        /// <returns>演出用貢献度</returns>
		public static int ConvertContributionMedal(int ContributionPoint)
		{
			// With a ratio of 1 this is a plain floor, so 37 points become 37 medals. Dividing by
			// the float ratio avoids integer division.
			return Mathf.FloorToInt(ContributionPoint / contributionMedalPointRatio);
		}

        /// <summary>
        /// 貢献度最大値を演出用最大値に変換
        /// </summary>
        /// <param name="ContributionPoint">貢献度最大値</param>
        /// <returns>演出用貢献度最大値</returns>
		public static int CeiltToContributionPointLimit(long ContributionPoint)
		{
			// The long is cast to int before it is capped, then limited to 99.
			return Mathf.Min((int)ContributionPoint, MedalNumMax);
		}
		#endregion
	}
}
