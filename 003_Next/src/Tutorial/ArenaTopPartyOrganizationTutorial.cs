/*
 * Runs the one-time tutorial for the party-organization tab of the arena top screen, then hands
 * off to the hide-setting tutorial. StartTutorial either runs it or goes straight to the next
 * tutorial; Done also starts that next tutorial. Running first fetches the tutorial record and
 * stops if it was already read. Otherwise it blocks input and checks over the network that a
 * season group is being held and that one of its seasons spans the server's current time. Only
 * then does it show the popup and mark it read.
 */
using Bellero;
using UnityEngine;

namespace Next.Tutorial {
	/// <summary>
	/// コロシアムトップの編成タブのチュートリアル.
	/// </summary>
	internal sealed class ArenaTopPartyOrganizationTutorial : OptionalTutorial {
		/*///////////////////////////////
		// SerializeField 
		///////////////////////////////*/
		/// <summary>
		/// 編成タブの隠蔽設定チュートリアル.
		/// </summary>
		[SerializeField]
		private ArenaPartyHideSettingTutorial nextTutorial;


		/*///////////////////////////////
		// field
		///////////////////////////////*/
		/// <summary>
		/// 終了済かどうか.
		/// </summary>
		public static bool IsDone = false;


		/*///////////////////////////////
		// method
		///////////////////////////////*/
		/// <summary>
		/// チュートリアルを始める.
		/// </summary>
		public void StartTutorial() {
			//終了していない、かつオープニングが終了していれば、チュートリアルを行う.
			if (!IsDone && IntroductionTutorial.IsFinished) {
				//開始する.
				Run();

			} else {
				//チュートリアルは停止.
				this.enabled = false;
				this.gameObject.SetActive(false);

				//次のチュートリアルを開始する.
				nextTutorial.StartTutorial();
			}
		}

		/// <summary>
		/// チュートリアルを終えた時のアクション.
		/// </summary>
		private void Done() {
			//停止.
			this.enabled = false;
			this.gameObject.SetActive(false);
			
			//終了したので、次のチュートリアル処理を行わせる.
			nextTutorial.StartTutorial();

			//終了を記録.
			IsDone = true;
		}


		/*///////////////////////////////
		// override
		///////////////////////////////*/
		/// <summary>
		/// 処理の一部始終.
		/// </summary>
		protected override System.Collections.IEnumerator Running() {
			/*--------------------------
			// チュートリアルの取得 
			--------------------------*/
			Model.Master.ParsedTutorial tutorial = null;
			var system = TutorialSystem.Instance;
			// Stays null until the fetch callback fills it, and the wait loop below polls exactly
			// that.
			bool? isFinished = null;

			Fetch(Topic)
				.Then(result => {
					tutorial = result;
					isFinished = IsFinished(tutorial);
				});
			while (!isFinished.HasValue) {
				yield return null;
			}

			//既に終わっていれば、この先は行わない.
			if (isFinished.Value) {
				Done();
				yield break;
			}

			//操作をブロック.
			system.Block();
			
			/*--------------------------
			// HTTP通信 
			--------------------------*/
			//現在行われているシーズングループの取得.
			var fetched = Promisify.Fetch<Model.Master.ParsedArenaSeasonGroup>(onGot => {
				Network.RequestHelper.GetParsedArenaSeasonGroupListBeingHeld( new Network.RequestHelper.Listeners.ArenaSeasonGroup(onGot) );
			})
			.Then(properties => {
				// An empty list of held season groups rejects the chain, which later sends the
				// tutorial to Done; otherwise only the first group is used.
				if( properties.Count <= 0 ){
					return Bellero.Promise.Reject<Model.Master.ParsedArenaSeasonGroup>( null );
				}
				return Bellero.Promise.Resolve( properties[0] );
			})
			//当該シーズングループに存在するシーズンリストの取得.
			.Then(result => Promisify.Fetch<Model.Master.ParsedArenaSeason>(onGot => {
				Network.RequestHelper.GetParsedArenaSeasonListByArenaSeasonGroupId( new Network.RequestHelper.Listeners.ArenaSeason(onGot), result.Id.ToString() );
			}))
			//シーズン情報の取得（場合によってはエラー）.
			.Then(result => {
				//現在の時刻がシーズン開始日時と終了日時の間にあるかどうか.
				var properties = result.Find(x => Utils.Methods.ParseToDateTime(x.StartDate) <= UniqueComponent<gv>.Instance.Now.ServerTime && UniqueComponent<gv>.Instance.Now.ServerTime < Utils.Methods.ParseToDateTime(x.EndDate));
				return ( properties != null )
					? Bellero.Promise.Resolve( properties )
					: Bellero.Promise.Reject<Model.Master.ParsedArenaSeason>( null );
			})
			;

			// Unblocking comes right after this wait, so input is released on both success and
			// failure before the rejected case ends the tutorial.
			while( fetched.State == Bellero.PromiseStatus.Pending ){
				yield return null;
			}

			//操作ブロックを解除する.
			system.Unblock();

			//何かしら失敗したら、チュートリアル終了して、通常処理に戻す.
			if( fetched.State == Bellero.PromiseStatus.Rejected ){
				Done();
				yield break;
			}


			/*--------------------------
			// チュートリアル 
			--------------------------*/
			UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = true;

			//チュートリアルポップアップを開く.
			var popup = system.OpenTutorialPopup(Topic);
			popup.ClosedCompletely += ()=>{};	//閉じるまで開く(TutorialSystemが途中でポップアップを閉じてくれないので、このクラスで閉じるまで行わせる).

			//ポップアップが閉じられるまで待つ.
			while (popup.IsOpen()) {
				yield return null;
			}

			//既読フラグを立てる.
			bool waiting = true;
			// The continuation's return value is unused; only the waiting flag it clears matters,
			// so the loop below holds until the read flag is saved.
			Bellero.Promise<bool> isUpdated = OptionalTutorial.Finish( tutorial )
				.Then(result=>{waiting = false; return false;});

			//既読処理が終了するのを待つ.
			while (waiting) {
				yield return null;
			}

			//終了する.
			Done();

			UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = false;

		}


		/*///////////////////////////////
		// property
		///////////////////////////////*/
		/// <summary>
		/// トピック.
		/// </summary>
		public override Constant.OptionalTutorial.Topic Topic {
			get { return Constant.OptionalTutorial.Topic.ArenaPartyOrganization; }
		}

	}
}
