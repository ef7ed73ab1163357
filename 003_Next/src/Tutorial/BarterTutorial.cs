/*
 * Shows the barter tutorial popup once, when the component starts after the introduction has
 * finished and while the static flag is unset. Running fetches the tutorial record and ends at
 * once if it is already read. Otherwise it waits for the popup to close, saves the read flag and
 * then disables itself.
 */
using Bellero;
namespace Next.Tutorial
{
	public class BarterTutorial : OptionalTutorial
	{
		public static bool _IsDone = false;

		#region Unity methods
		
		// Use this for initialization
		private void Start()
		{
			if( (!_IsDone) && (IntroductionTutorial.IsFinished) ) 
			{
				Run();
			}
			else
			{
				//安全のため、チュートリアル機能OFF
				this.enabled = false;
				this.gameObject.SetActive( false );
			}
		}

		#endregion

		#region Optionalパターン用
		/// <summary>
		/// チュートリアルを終えた時のアクション
		/// </summary>
		private void Done()
		{
			this.enabled = false;
			this.gameObject.SetActive( false );
			// The flag is static, so every later instance skips in Start without fetching again.
			_IsDone = true;
		}
		
		/// <summary>
		/// 処理の一部始終
		/// </summary>
		protected override System.Collections.IEnumerator Running()
		{
			Model.Master.ParsedTutorial tutorial = null;
			System.Nullable<bool> isFinished = null;

			Fetch( Topic ).Then( result=> {
				tutorial = result;
				isFinished = IsFinished( tutorial );
			});

			while( !isFinished.HasValue ){
				yield return null;
			}

			//終わっていれば、この先は行わない
			if( isFinished.Value ){
				Done();
				yield break;
			}

			TutorialSystem system = TutorialSystem.Instance;
			
			var popup = system.OpenTutorialPopup( Topic ); //ポップアップ開く.

			popup.ClosedCompletely += ()=> {}; //閉じるまで開く(TutorialSystemが途中でポップアップを閉じてくれないので、このクラスで閉じるまで行わせる).

			while( popup.IsOpen() )  //ポップアップが閉じられるまで待つ
            {
			    yield return null;
            }

			//既読フラグを立てる.
			bool waiting = true;
			// Only the callback matters here: it clears waiting once the read flag is saved.
			var isUpdated = OptionalTutorial.Finish( tutorial ).Then( result =>
			{ 
				waiting = false; 
				return false;
			});

			while( waiting ){
				yield return null;
			}

			Done();
			
			yield break;
		}
	
		public override Constant.OptionalTutorial.Topic Topic{
			get{ return Constant.OptionalTutorial.Topic.Barter; }
		}
		#endregion
	}
}
