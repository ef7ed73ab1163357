using System;
using Bellero;
using Network;

namespace Next.Tutorial
{
	/// <summary>
	/// The introduction every new user goes through, topic by topic
	/// (Constant.IntroductionTutorial.Topic). The server keeps where the user is: the user's
	/// TutorialProgress is the topic now due, and TutorialStatus FINAL_TUTORIAL marks the whole
	/// introduction finished.
	/// </summary>
	public static class IntroductionTutorial
	{
		private const Constant.IntroductionTutorial.Topic LastTopic = Constant.IntroductionTutorial.Topic.TutorialBattle;

		public static bool IsFinished
		{
			get { return UniqueComponent<gv>.Instance.UserData.TutorialStatus == (long)UserInfo.TutorialStatusCode.FINAL_TUTORIAL; }
		}

		public static Constant.IntroductionTutorial.Topic CurrentTopic
		{
			get { return (Constant.IntroductionTutorial.Topic)UniqueComponent<gv>.Instance.UserData.TutorialProgress; }
		}

		/// <summary>
		/// Records the topic as done: the progress moves on to the next topic, and finishing the
		/// last one (finish type "1") finishes the introduction. Rejects with the server's error code.
		/// </summary>
		public static Promise<TutorialPutProgressResponse> Finish(Constant.IntroductionTutorial.Topic topic)
		{
			return new Promise<TutorialPutProgressResponse>((resolve, reject) =>
				RequestHelper.TutorialPutProgress(new Listener(resolve, reject), ((int)topic + 1).ToString(), topic == LastTopic ? "1" : "0"));
		}

		private sealed class Listener : TutorialPutProgressListener.IEventListener
		{
			private readonly Action<TutorialPutProgressResponse> resolve;
			private readonly Action<Exception> reject;

			public Listener(Action<TutorialPutProgressResponse> resolve, Action<Exception> reject)
			{
				this.resolve = resolve;
				this.reject = reject;
			}

			void TutorialPutProgressListener.IEventListener.OnTutorialPutProgress(TutorialPutProgressResponse response)
			{
				resolve(response);
			}

			void TutorialPutProgressListener.IEventListener.OnTutorialPutProgressFailed(string errorCode)
			{
				reject(new Exception(errorCode));
			}
		}
	}
}
