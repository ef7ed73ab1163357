/*
 * Runs the unit tutorial popup a single time after the introduction tutorial. Start checks the
 * static _IsDone and the introduction state, then either runs the tutorial or turns itself off.
 * Running waits for the fetch result. A record already finished on the server goes straight to
 * Done; otherwise it shows the popup, polls until it closes, and waits for the finish request.
 * Done then disables the object and sets the shared flag.
 */
using System.Collections;
using Bellero;

namespace Next.Tutorial
{
	public sealed class UnitTutorial : OptionalTutorial {
		/// <summary>
		/// はぢめてのチュートリアルが終わっているかどうか
		/// </summary>
		public static bool _IsDone;

		#region MonoBehaviour
		private void Start() {
			
			//イントロチュートが終了後であればチュートリアルを行う
			if(!_IsDone && IntroductionTutorial.IsFinished) {
				this.Run();
			} else {
				this.enabled = false;
				this.gameObject.SetActive(false);
			}
		}
		#endregion

		/// <summary>
		/// チュートリアルが終了した時に呼び出される
		/// </summary>
		private void Done() {
			this.enabled = false;
			this.gameObject.SetActive(false);

			_IsDone = true;
		}

		/// <summary>
		/// 実際のチュートリアル処理
		/// </summary>
		protected override IEnumerator Running() {
			var tutorial = null as Model.Master.ParsedTutorial;
			var isFinished = null as bool?;

			// isFinished is nullable so null can mean the fetch is still pending; the frame loop
			// below depends on that.
			OptionalTutorial.Fetch(this.Topic).Then(result => {
				tutorial = result;
				isFinished = OptionalTutorial.IsFinished(tutorial);
			});

			while(isFinished == null) {
				yield return null;
			}

			// When the server already lists it as finished, no popup opens.
			if(isFinished == true) {
				this.Done();
				yield break;
			}

			var system = TutorialSystem.Instance;
			var popup = system.OpenTutorialPopup(this.Topic);

			popup.ClosedCompletely += () => {//閉じられた時の設定
			};

			while(popup.IsOpen()) {//エフェクトコールバック待ち
				yield return null;
			}

			{//APIリクエスト待ち
				var waiting = true;
				// The finish call's result is discarded; the loop only needs to know it answered.
				OptionalTutorial.Finish(tutorial).Then(result => waiting = false);

				while(waiting) {

					yield return null;
				}
			}

			this.Done();
		}

		/// <summary>
		/// チュートリアルのトピック
		/// </summary>
		public override Constant.OptionalTutorial.Topic Topic {
			get {
				return Constant.OptionalTutorial.Topic.Unit;
			}
		}
	}
}
