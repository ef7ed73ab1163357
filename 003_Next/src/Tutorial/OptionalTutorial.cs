using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Bellero;

namespace Next.Tutorial
{
	/// <summary>
	/// Tutorial拡張
	/// </summary>
	public abstract class OptionalTutorial : Tutor
	{
		/// <summary>
		/// Null whenever nothing runs, so IsRunning reads this field directly.
		/// </summary>
		private IEnumerator running;
		/// <summary>
		/// Running
		/// </summary>
		protected abstract IEnumerator Running();

		/// <summary>
		/// チュートリアルの種類
		/// </summary>
		/// <value>The topic.</value>
		public abstract Constant.OptionalTutorial.Topic Topic { get; }

		/// <summary>
		/// 適当FirstOrDefault
		/// </summary>
		static private Func<List<Model.Master.ParsedTutorial>, Model.Master.ParsedTutorial> flu;

		/// <summary>
		/// OnDisable
		/// </summary>
		protected virtual void OnDisable()
		{
			// 終了
			if ( IsRunning )
			{
				// Running停止
				StopCoroutine( running );
				// もう一度通るタイミングがくるかわからないので、ここで解放しては駄目です。
				running = null;
			}
		}

		/// <summary>
		/// Running前に既知の演出(徴兵や撤退)を待つ
		/// </summary>
		/// <returns>The running.</returns>
		/// <param name="routine">Routine.</param>
		private IEnumerator Running( IEnumerator routine )
		{
			// 演出が終わるまで待機
			while ( PopupNotice.IsShown ) { yield return null; }
			// 任意チュートリアル実行
			using ( routine as IDisposable )
			{
				// The inner routine is stepped by hand so the wait for PopupNotice comes first,
				// and the using block disposes the iterator even when it ends early.
				while ( routine.MoveNext() ) { yield return routine.Current; }
			}
			// もう一度通るタイミングがくるかわからないので、ここで解放しては駄目です。
			running = null;
			// フラグと適当Disable
			enabled = false;
			// Hides the object after any subclass routine ends, including one that already called
			// its own Done.
			gameObject.SetActive( false );
		}

		/// <summary>
		/// Shows the topic's explanation unless it has been read, then records it as read.
		/// </summary>
		protected IEnumerator ShowTopicOnce()
		{
			Model.Master.ParsedTutorial tutorial = null;
			bool? isFinished = null;
			Fetch( Topic ).Then( result =>
			{
				tutorial = result;
				isFinished = IsFinished( tutorial );
			} );
			while ( !isFinished.HasValue ) { yield return null; }
			if ( !isFinished.Value )
			{
				var popup = TutorialSystem.Instance.OpenTutorialPopup( Topic );
				while ( popup.IsOpen() ) { yield return null; }
				var finished = Finish( tutorial );
				while ( finished.State == PromiseStatus.Pending ) { yield return null; }
			}
		}

		/// <summary>
		/// 任意チュートリアル開始
		/// </summary>
		public void Run()
		{
			// 適当Disable解除
			gameObject.SetActive( true );
			// Run is called from Start while the object may be disabled; both flags are set first
			// because StartCoroutine needs an active object.
			enabled = true;
			// 待つ
			running = Running( Running() );
			StartCoroutine( running );
		}

		/// <summary>
		/// Running
		/// </summary>
		/// <value><c>true</c> if this instance is running; otherwise, <c>false</c>.</value>
		public bool IsRunning { get { return running != null; } }

		/// <summary>
		/// 任意チュートリアルの1つを取る
		/// </summary>
		/// <param name="topic">Topic.</param>
		public static Promise<Model.Master.ParsedTutorial> Fetch( Constant.OptionalTutorial.Topic topic )
		{
			// Topic is cast to int and widened to long for the id list; only the first result is
			// returned, so an empty reply throws.
			long id = (int)topic;
			return Promisify.Fetch<Model.Master.ParsedTutorial>( onGot =>
			{
				var listener = new Network.RequestHelper.Listeners.Tutorial( onGot );
				Network.RequestHelper.GetParsedTutorialListVer2( listener, new[] { id } );
			} ).Then( result => result[0] );
		}

		/// <summary>
		/// 任意チュートリアルのいくつかを取る
		/// </summary>
		/// <returns>The fetch.</returns>
		/// <param name="topics">Topics.</param>
		public static Promise<List<Model.Master.ParsedTutorial>> Fetch( IEnumerable<Constant.OptionalTutorial.Topic> topics )
		{
			return Promisify.Fetch<Model.Master.ParsedTutorial>( onGot =>
			{
				var listener = new Network.RequestHelper.Listeners.Tutorial( onGot );
				// Topics are sent as long ids in the order given; the reply list is returned
				// without checking that the order matches.
				Network.RequestHelper.GetParsedTutorialListVer2( listener, topics.Select( x => (long)x ) );
			} );
		}

		/// <summary>
		/// 与えられた任意チュートリアルを既読済みとしていたら真。
		/// </summary>
		/// <returns>The finished.</returns>
		/// <param name="tutorial">Tutorial.</param>
		public static bool IsFinished( Model.Master.ParsedTutorial tutorial )
		{
			// TutorialInfoList is read as one character per tutorial, where '1' means seen.
			// SequenceNo 3 reads character index 2. An index past the end counts as not seen;
			// SequenceNo 0 gives index -1 and throws.
			var index = (int)tutorial.SequenceNo - 1;
			var user = UniqueComponent<gv>.Instance.UserData;
			var info = user.TutorialInfoList;
			return index < info.Length && info[index] == '1';
		}

		/// <summary>
		/// 指定の任意チュートリアルを既読し終わったことにする。
		/// 実行し終わった後や、スキップ時に呼ぶ。
		/// </summary>
		/// <param name="tutorial">Tutorial.</param>
		public static Promise<Network.TutorialTakeProvisionResponse> Finish( Model.Master.ParsedTutorial tutorial )
		{
			// Resolves on success and rejects with the server error code wrapped in an Exception.
			return new Promise<Network.TutorialTakeProvisionResponse>(
				( resolve, reject ) =>
					Network.RequestHelper.TutorialTakeProvision( new Listener( resolve, reject ), tutorial.Id.ToString() )
			);
		}

		/// <summary>
		/// 任意チュートリアル既読リスナー
		/// </summary>
		private sealed class Listener : Network.TutorialTakeProvisionListener.IEventListener
		{
			/// <summary>
			/// Promise解決
			/// </summary>
			private readonly Action<Network.TutorialTakeProvisionResponse> resolve;
			private readonly Action<Exception> reject;
			public Listener( Action<Network.TutorialTakeProvisionResponse> resolve, Action<Exception> reject )
			{
				this.resolve = resolve;
				this.reject = reject;
			}

			/// <summary>
			/// 既読成功
			/// </summary>
			/// <param name="response">Response.</param>
			void Network.TutorialTakeProvisionListener.IEventListener.OnTutorialTakeProvision( Network.TutorialTakeProvisionResponse response ) { resolve( response ); }

			/// <summary>
			/// 既読失敗
			/// </summary>
			/// <param name="errorCode">Error code.</param>
			void Network.TutorialTakeProvisionListener.IEventListener.OnTutorialTakeProvisionFailed( string errorCode ) { reject( new Exception( errorCode ) ); }
		}
	}
}
