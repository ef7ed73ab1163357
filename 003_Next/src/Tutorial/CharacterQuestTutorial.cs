/*
 * Shows the character quest tutorial popup once after the introduction has finished. It runs
 * either when the character quest tab is clicked or when the screen starts with the character
 * quest category already selected. Running fetches the tutorial record and ends if it is already
 * read. Otherwise it waits for the popup to close and for the read flag to be saved before Done
 * disables the object and sets the static flag.
 */
using Bellero;
using UnityEngine;

namespace Next.Tutorial
{
    public class CharacterQuestTutorial : OptionalTutorial
	{
        /// <summary>
        /// Awake hooks this tab's click to Run, so the hook is in place before Start decides
        /// whether to run at once.
        /// </summary>
        [SerializeField]
		private UIButton characterQuestTab;

		public static bool _IsDone = false;

		#region Unity methods
		
		/// <summary>
		/// awake.
		/// </summary>
		private void Awake(){

			//メニューボタンがクリックされたら、表示.
			UIEventHook.HookOnClick( this.characterQuestTab, ()=>{ Run();return true; }, true );

		}

		/// <summary>
		/// Use this for initialization
		/// </summary>
		private void Start(){
			// A category id of 0 counts as no selection, so Start does not run the tutorial in
			// that case.
			if( (!_IsDone) && 
				IntroductionTutorial.IsFinished && 
				(UniqueComponent<gv>.Instance.SelectQuestCategoryId != 0) &&
				(UniqueComponent<gv>.Instance.SelectQuestCategory == (int)Constant.Quest.Category.CharacterQuest) ) 
			{
				Run();
			}
			else{
				//安全のため、チュートリアル機能OFF.
				this.enabled = false;
				this.gameObject.SetActive( false );
			}
		}

		#endregion

		#region Optionalパターン用
		/// <summary>
		/// チュートリアルを終えた時のアクション.
		/// </summary>
		private void Done(){
			this.enabled = false;
			this.gameObject.SetActive( false );
			_IsDone = true;
		}

		/// <summary>
		/// 処理の一部始終.
		/// </summary>
		protected override System.Collections.IEnumerator Running(){

			Model.Master.ParsedTutorial tutorial = null;
			System.Nullable<bool> isFinished = null;

			Fetch( Topic ).Then( result=> {
				tutorial = result;
				isFinished = IsFinished( tutorial );
			});

			while( !isFinished.HasValue ){
				yield return null;
			}

			//終わっていれば、この先は行わない.
			if( isFinished.Value ){
				Done();
				yield break;
			}

			//表示.
			TutorialSystem system = TutorialSystem.Instance;

			//ポップアップを開く.
			var popup = system.OpenTutorialPopup( Topic );
            popup.ClosedCompletely += ()=> {}; //閉じるまで開く(TutorialSystemが途中でポップアップを閉じてくれないので、このクラスで閉じるまで行わせる).

            while( popup.IsOpen() )  //ポップアップが閉じられるまで待つ
            {
			    yield return null;
            }

            //既読.
			bool waiting = true;
			var isUpdated = OptionalTutorial.Finish( tutorial ).Then( result => { waiting = false; return false; });

            //既読を待つ.
			while( waiting ){
				yield return null;
			}

			//終了する.
			Done();
		}

		public override Constant.OptionalTutorial.Topic Topic{
			get{ return Constant.OptionalTutorial.Topic.CharacterQuest; }
		}
		#endregion
	}
}
