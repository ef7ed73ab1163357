/*
 * Shows the tutorial for the soul tab of the character top screen once, after the introduction has
 * finished. Start either runs it or disables the object. Running fetches the tutorial record and
 * finishes at once if it was already read; otherwise it waits until the popup closes, then saves
 * the read flag. It waits for that save before Done records completion in the static flag that
 * later instances check.
 */
using Bellero;
namespace Next.Tutorial {
	/// <summary>
	/// キャラのトップ画面の神魂タブのチュートリアル.
	/// </summary>
	public sealed class CharaTopSoulTutorial : OptionalTutorial {
		/*///////////////////////////////
		// static field 
		///////////////////////////////*/
		/// <summary>
		/// 完了したかどうか.
		/// </summary>
		public static bool _IsDone = false;





		/*///////////////////////////////
		// method
		///////////////////////////////*/
		/// <summary>
		/// Start.
		/// </summary>
		private void Start() {
			//このチュートリアルを終えているかどうか
			if ( !_IsDone && IntroductionTutorial.IsFinished ){ 
				Run();

			} else {
				//安全のため、チュートリアル機能OFF.
				this.enabled = false;
				this.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// チュートリアルを終えた時のアクション.
		/// </summary>
		private void Done() {
			this.enabled = false;
			this.gameObject.SetActive(false);
			_IsDone = true;
		}

		/// <summary>
		/// 処理の一部始終.
		/// </summary>
		protected override System.Collections.IEnumerator Running() {
			/*--------------------------
			// チュートリアルの取得 
			--------------------------*/
			Model.Master.ParsedTutorial tutorial = null;
			// Null means the fetch has not answered yet; the loop below waits on that, so a fetch
			// that never answers keeps the coroutine waiting.
			bool? isFinished = null;

			Fetch(Topic).Then(result => {
				tutorial = result;
				isFinished = IsFinished(tutorial);
			});

			while (!isFinished.HasValue) {
				yield return null;
			}

			//終わっていれば、この先は行わない.
			if (isFinished.Value) {
				Done();
				yield break;
			}

			/*-------------------------------
			// 表示 
			-------------------------------*/
			TutorialSystem system = TutorialSystem.Instance;
			
			//ポップアップを開く.
			var popup = system.OpenTutorialPopup( Topic );
			
			//閉じるまで開く(TutorialSystemが途中でポップアップを閉じてくれないので、このクラスで閉じるまで行わせる).
			popup.ClosedCompletely += ()=> {};
			
			//ポップアップが閉じられるまで待つ.
			while (popup.IsOpen()) {
				yield return null;
			}

			/*--------------------------
			// 既読 
			-------------------------*/
			//既読フラグを立てる.
			bool waiting = true;
			// The returned value is discarded; the callback only releases the wait that follows.
			OptionalTutorial.Finish(tutorial).Then(result => {
					waiting = false; 
					return false;
			});
			
			//既読処理が終了するのを待つ.
			while (waiting) {
				yield return null;
			}


			//終了する.
			Done();

			yield break;
		}

		/*///////////////////////////////
		// property
		///////////////////////////////*/
		/// <summary>
		/// トピック.
		/// </summary>
		public override Constant.OptionalTutorial.Topic Topic {
			get { return Constant.OptionalTutorial.Topic.CharaTopSoul; }
		}
	}
}
