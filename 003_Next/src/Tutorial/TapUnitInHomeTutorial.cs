/*
 * Shows the home-screen tutorial for tapping a unit once, after the introduction tutorial. Start
 * runs it only while the static _IsDone is unset; otherwise it disables and hides the object.
 * Running fetches the tutorial record and finishes immediately if the server marks it done.
 * Otherwise it opens the popup, waits for it to close, then waits for the finish request. Done
 * sets _IsDone, so later instances hide themselves in Start.
 */
using System.Collections;
using Bellero;

namespace Next.Tutorial
{
	/// <summary>
	/// ホーム画面での, ユニットをタップした時のチュートリアル
	/// </summary>
	public sealed class TapUnitInHomeTutorial : OptionalTutorial {
		/// <summary>
		/// はぢめてのチュートリアルが終わっているかどうか
		/// </summary>
		public static bool _IsDone;

		#region MonoBehaviour
		private void Start() {
			
			//イントロチュートが終了後であればチュートリアルを行う
			if(!_IsDone && IntroductionTutorial.IsFinished) {
				this.Run();
			}else{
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

			// Static, so every instance sees the flag for as long as the process runs.
			_IsDone = true;
		}

		protected override IEnumerator Running() {
			var tutorial = null as Model.Master.ParsedTutorial;
			var isFinished = null as bool?;

			// A null isFinished means the fetch is still pending; the loop below checks it once
			// per frame.
			OptionalTutorial.Fetch(this.Topic).Then(result => {
				tutorial = result;
				isFinished = OptionalTutorial.IsFinished(tutorial);
			});

			while(isFinished == null) {
				yield return null;
			}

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
				// Only the callback clears waiting; Done is not reached until the request answers.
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
				return Constant.OptionalTutorial.Topic.TapUnitInHome;
			}
		}
	}

}
